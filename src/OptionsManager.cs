/*
 * The options screen. Back or Escape returns to the title screen, CreditsButton and PrivacyButton
 * open their screens, ResetButton opens the ResetConfirmation popup (which enables this script
 * again when it closes). The music and FX buttons are SoundButtonScript's and FxButtonScript's.
 */
using UnityEngine;

public class OptionsManager : MonoBehaviour {

	//***********************************
	// UPDATE
	void Update () {
		if (ProjectReferences.ClickManagerRef.GetClickedObjName() == "Back" || Input.GetKeyDown(KeyCode.Escape))
		{
			ProjectReferences.SoundManagerRef.AddFxSound("ButtonBack", 1.0f, false);
			ProjectReferences.showTitleScreen = true;
		} // end back btn

		if (ProjectReferences.ClickManagerRef.GetClickedObjName() == "CreditsButton")
		{
			ProjectReferences.SoundManagerRef.AddFxSound("ButtonForward", 1.0f, false);
			ProjectReferences.showCreditsScreen = true;
		} // end credits btn

		if (ProjectReferences.ClickManagerRef.GetClickedObjName() == "PrivacyButton")
		{
			ProjectReferences.SoundManagerRef.AddFxSound("ButtonForward", 1.0f, false);
			ProjectReferences.showPrivacyScreen = true;
		} // end privacy btn

		if (ProjectReferences.ClickManagerRef.GetClickedObjName() == "ResetButton")
		{
			ProjectReferences.SoundManagerRef.AddFxSound("ButtonForward", 1.0f, false);

			enabled = false;

			GameObject resetConfirm = (GameObject)Instantiate(Resources.Load("Interfaces/ResetConfirmation"));
			resetConfirm.transform.parent = ProjectReferences.MainCameraRef.transform;
			resetConfirm.transform.localPosition = new Vector3(0, 0, 1.2f);
			resetConfirm.transform.localEulerAngles = new Vector3(0, 180, 0);
		} // end reset btn
	} // end update

} // end class
