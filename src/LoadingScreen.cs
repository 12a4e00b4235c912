/*
 * Shows a random loading image, Loading_0 to Loading_2, and closes banner ads when destroyed.
 */
using UnityEngine;

public class LoadingScreen : MonoBehaviour {
	
	// Use this for initialization
	void Start () 
	{
		gameObject.renderer.material.mainTexture=Resources.Load("Loading/Loading_"+Random.Range(0,3)) as Texture2D;
	}
	
	void OnDestroy()
	{
		AdvertisementManager.CloseBannerAds();
	}
}
