/*
 * The popup that asks before an upgrade is bought. UpgradesManager.ShowUpgradePopup opens it and
 * gives it the cash and the price. Menu_Buy buys through UpgradesManager when the cash covers the
 * price, else says the cash is short; Menu_Back or Escape closes it. It slides in and out over the
 * SceneCover, as ResetConfirmation does.
 */
using UnityEngine;

public class UpgradeConfirmation : MonoBehaviour {

	private GameObject blackBgRef;

	private int coins;
	private int price;

	private TextMesh messageRef;

	//***********************************
	// SET FOCUS
	void Start () {
		ProjectReferences.SoundManagerRef.AddFxSound ("Pop-UpDown", 1f, false);

		blackBgRef = GameObject.Find ("SceneCover");

		Vector3 temp = gameObject.transform.localPosition;
		gameObject.transform.localPosition = new Vector3(temp.x, temp.y + 1.3f, temp.z);

		ProjectReferences.CustomTweenRef.CustomTweenType ("MoveTo", gameObject, temp.x, temp.y, temp.z, 0.5f, iTween.EaseType.easeInExpo.ToString(), true, "OnCompleteTween", 0, string.Empty);
		ProjectReferences.CustomTweenRef.CustomTweenType ("ScaleTo", blackBgRef, 1f, 1f, 1f, 1f, iTween.EaseType.easeInOutExpo.ToString(), true, "OnCompleteTween", 0, string.Empty);
	} // end start

	//***********************************
	// UPGRADE AND PRICE - UpgradesManager, right after the popup is made
	public void CustonConstructorConfirmation(int totalCoins, int upgradePrice, int upgradeNumber)
	{
		coins = totalCoins;
		price = upgradePrice;

		messageRef = transform.FindChild("UpgradeMessage").GetComponent<TextMesh>();
		messageRef.text = "Buy upgrade " + upgradeNumber + "\nfor $" + (price * 10000).ToString("N0") + "?";
	} // end constructor

	//***********************************
	// UPDATE
	void Update () {
		if ((ProjectReferences.ClickManagerRef.GetClickedObjName() == "Menu_Back") || Input.GetKeyDown(KeyCode.Escape))
		{
			ProjectReferences.SoundManagerRef.AddFxSound ("ButtonBack", 1f, false);
			Close();
		}
		else if (ProjectReferences.ClickManagerRef.GetClickedObjName() == "Menu_Buy")
		{
			if (coins >= price)
			{
				ProjectReferences.SoundManagerRef.AddFxSound ("ButtonForward", 1f, false);
				GameObject.Find ("Upgrades(Clone)").GetComponent<UpgradesManager>().BuyUpgrade();
				Close();
			}
			else
			{
				ProjectReferences.SoundManagerRef.AddFxSound ("ButtonBack", 1f, false);
				messageRef.text = "Not enough cash\nfor this upgrade";
			}
		}
	} // end update

	//***********************************
	// SLIDE OUT - DestroyUpgradeConfirmation at the end of the tween
	private void Close()
	{
		ProjectReferences.SoundManagerRef.AddFxSound ("Pop-UpUp", 1f, false);

		Vector3 temp = gameObject.transform.localPosition;

		ProjectReferences.CustomTweenRef.CustomTweenType ("MoveTo", gameObject, temp.x, temp.y + 1.3f, temp.z, 0.5f, iTween.EaseType.easeInExpo.ToString(), true, "DestroyUpgradeConfirmation", 0, string.Empty);
		this.enabled = false;
		ProjectReferences.CustomTweenRef.CustomTweenType ("ScaleTo", blackBgRef, 0.01f, 0.01f, 0.01f, 0.4f, iTween.EaseType.easeInBack.ToString(), true, "OnCompleteTween", 0, string.Empty);
	} // end close

	//***********************************
	// DESTROY UPGRADE CONFIRMATION - ON COMPLETE TWEEN
	public void DestroyUpgradeConfirmation()
	{
		GameObject.Find ("Upgrades(Clone)").GetComponent<UpgradesManager>().enabled = true;
		Destroy(gameObject);
	} // end destroy UpgradeConfirmation
} // end class
