/*
 * Runs the coin shop screen. Each BuyButton click adds a fixed number of coins to the total read
 * at Start and saves it for the current profile. Back or Escape either returns to the upgrade
 * screen or, when the shop was opened from a game, restores that game and removes the shop.
 */
using UnityEngine;

public class ShopManager : MonoBehaviour {

	/// <summary>
	/// This value is loaded once in Start, and each purchase adds to it and saves it. Coins changed
	/// elsewhere while the shop is open are not picked up here.
	/// </summary>
	private int totalCoins;
	
	// Use this for initialization
	void Start () 
	{
		totalCoins = ProjectReferences.SaveManagerRef.GetCoins(ProjectReferences.currentProfile);
	}
	
	// Update is called once per frame
	void Update ()
	{
		if((ProjectReferences.ClickManagerRef.GetClickedObjName() == "Back") || 
			Input.GetKeyDown(KeyCode.Escape))
		{
			// fromGame chooses the exit path. From the menus a flag opens the upgrade screen; from
			// a game the flag is cleared and the game is restored.
			if(!ProjectReferences.fromGame)
			{
				ProjectReferences.SoundManagerRef.AddFxSound ("ButtonBack", 1f, false);
				ProjectReferences.showUpgradeScreen = true;			
			}
			else
			{   
				ProjectReferences.fromGame = false;
				ProjectReferences.InGameMenuRef.GetComponent<InGameMenuManager>().RestoreGame();
				Destroy (gameObject);
			}
		}
		
		if(ProjectReferences.ClickManagerRef.GetClickedObjName() == "BuyButton1")
		{
			Debug.Log ("buy");
			// The buttons add 1, 3, 9, 18, 40 and 100 coins. For example, 50 coins plus BuyButton5
			// saves 90.
			totalCoins = totalCoins + 1;
			ProjectReferences.SaveManagerRef.SaveCoins(totalCoins, ProjectReferences.currentProfile);
		}
		
		if(ProjectReferences.ClickManagerRef.GetClickedObjName() == "BuyButton2")
		{
			totalCoins = totalCoins + 3;
			ProjectReferences.SaveManagerRef.SaveCoins(totalCoins, ProjectReferences.currentProfile);
		}
		
		if(ProjectReferences.ClickManagerRef.GetClickedObjName() == "BuyButton3")
		{
			totalCoins = totalCoins + 9;
			ProjectReferences.SaveManagerRef.SaveCoins(totalCoins, ProjectReferences.currentProfile);
		}
		
		if(ProjectReferences.ClickManagerRef.GetClickedObjName() == "BuyButton4")
		{
			totalCoins = totalCoins + 18;
			ProjectReferences.SaveManagerRef.SaveCoins(totalCoins, ProjectReferences.currentProfile);
		}
		
		if(ProjectReferences.ClickManagerRef.GetClickedObjName() == "BuyButton5")
		{
			totalCoins = totalCoins + 40;
			ProjectReferences.SaveManagerRef.SaveCoins(totalCoins, ProjectReferences.currentProfile);
		}
		
		if(ProjectReferences.ClickManagerRef.GetClickedObjName() == "BuyButton6")
		{
			totalCoins = totalCoins + 100;
			ProjectReferences.SaveManagerRef.SaveCoins(totalCoins, ProjectReferences.currentProfile);
		}
	}
}
