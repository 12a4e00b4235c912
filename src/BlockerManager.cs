/*
 * Hides the assets blocker, the cover that hides scene 1 until the references are found.
 */
using UnityEngine;

public class BlockerManager : MonoBehaviour {
	
	//***********************************
	// HIDE THE BLOCKER (GameManager, once the references are in)
	public void DeactivateAllAssetsBlocker()
	{
		GameObject.Find("AssetsBlocker").SetActive(false);
	} // end deactivate
	
} // end class
