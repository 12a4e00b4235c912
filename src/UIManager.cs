/*
 * The driving HUD (view Interfaces/HUD under the Main Camera). ScriptsManager enables it for a
 * level. Update turns InputManager's touches on the steering wheel and the pedal into the
 * percentages Car reads, shows the race time, and opens the in-game menu (HUD_Menu or Escape) or
 * the set-camera panel (HUD_SetCamera), hiding the HUD while one is open. The test drive opens
 * its instructions panel first.
 */
using UnityEngine;

public class UIManager : MonoBehaviour {

	// read by Car on touch devices: pedal 0 ... 100, steering wheel -100 (left) ... 100 (right)
	public float accelerationPercent;
	public float steerWheelRotationPercent;

	// InGameMenuManager and SetCameraManager clear these when their panels are gone
	public bool menuPanelIsActive;
	public bool setCameraPanelIsActive;

	private GameObject hud;
	private GameObject instructions;
	private GameObject instructionsShownForLevel;

	private TextMesh damageText;
	private TextMesh timeText;
	private Transform steeringWheel;

	//***********************************
	// UPDATE
	void Update () 
	{
		// the wheel follows the drag from where the hand took it (a tenth of the screen's width
		// turns it fully) and springs back to the centre when let go
		steerWheelRotationPercent = 0.0f;

		if (ProjectReferences.InputManagerReference.handOnWheel && !ProjectReferences.InputManagerReference.firstTouchOfTheWheel)
		{
			float drag = ProjectReferences.InputManagerReference.handOnWheelHitPoint.x - ProjectReferences.InputManagerReference.firstTouchOfTheWheelHitPoint.x;
			steerWheelRotationPercent = Mathf.Clamp(drag * 1000.0f / Screen.width, -100.0f, 100.0f);
		}

		steeringWheel.localEulerAngles = new Vector3(0.0f, 0.0f, -steerWheelRotationPercent * 0.9f);

		// the pedal spans the lower half of the screen: the higher the finger, the more throttle
		accelerationPercent = 0.0f;

		if (ProjectReferences.InputManagerReference.accelerationPressed)
		{
			accelerationPercent = Mathf.Clamp(ProjectReferences.InputManagerReference.accelerationTouchPosition.y * 200.0f / Screen.height, 0.0f, 100.0f);
		}

		timeText.text = ProjectReferences.TimerManagerRef.GetFormatedTime();

		// one panel at a time, and none over the instructions
		if (menuPanelIsActive || setCameraPanelIsActive || instructions)
		{
			return;
		}

		if (ProjectReferences.ClickManagerRef.GetClickedObjName() == "HUD_Menu" || Input.GetKeyDown(KeyCode.Escape))
		{
			ProjectReferences.SoundManagerRef.AddFxSound("ButtonForward", 1, false);
			DisableInterface();
			ProjectReferences.InGameMenuRef = LoadUnderCamera("InGameMenu");
			menuPanelIsActive = true;
		}
		else if (ProjectReferences.ClickManagerRef.GetClickedObjName() == "HUD_SetCamera")
		{
			ProjectReferences.SoundManagerRef.AddFxSound("ButtonForward", 1, false);
			DisableInterface();
			LoadUnderCamera("SetCameraPanel");
			setCameraPanelIsActive = true;
		}
	} // end update

	//***********************************
	// SHOW THE HUD - at the start of a level and when a panel closes
	public void EnableInterface()
	{
		if (!hud)
		{
			hud = LoadUnderCamera("HUD");
			damageText = hud.transform.FindChild("HUD_Damage").GetComponent<TextMesh>();
			timeText = hud.transform.FindChild("HUD_Time").GetComponent<TextMesh>();
			steeringWheel = hud.transform.FindChild("HUD_SteeringWheel");
		}

		UpdateDamage(ProjectReferences.damage);

		// the test drive shows its instructions once for each level loaded; the HUD waits for them
		GameObject level = GameObject.Find(ProjectReferences.currentLoadedLevel + "Holder");

		if (ProjectReferences.currentLoadedLevel == "Level_0" && level != instructionsShownForLevel)
		{
			instructionsShownForLevel = level;
			instructions = LoadUnderCamera("Instructions");
		}

		hud.SetActive(!instructions);
	} // end enable interface

	//***********************************
	// HIDE THE HUD - under a panel, and when the level ends
	public void DisableInterface()
	{
		accelerationPercent = 0.0f;
		steerWheelRotationPercent = 0.0f;

		if (hud)
		{
			hud.SetActive(false);
		}

		if (instructions)
		{
			Destroy(instructions);
		}

		// a panel open when the level ends closes the way it closes itself
		if (menuPanelIsActive)
		{
			ProjectReferences.InGameMenuRef.GetComponent<InGameMenuManager>().DestroyInGameMenu();
		}

		if (setCameraPanelIsActive)
		{
			GameObject.Find("SetCameraPanel(Clone)").GetComponent<SetCameraManager>().DestroySetCameraInterface();
		}
	} // end disable interface

	//***********************************
	// CLOSE THE INSTRUCTIONS - InstructionsManager's Menu_Back
	public void DisableInstrutions()
	{
		ProjectReferences.SoundManagerRef.AddFxSound("ButtonBack", 1, false);
		Destroy(instructions);
		hud.SetActive(true);
	} // end disable instructions

	//***********************************
	// DAMAGE - the truck's health, 100 when whole
	public void UpdateDamage(float value)
	{
		ProjectReferences.damage = value;
		damageText.text = "Damage: " + (int)(100.0f - value) + "%";
	} // end update damage

	private GameObject LoadUnderCamera(string interfaceName)
	{
		GameObject temp = (GameObject)Instantiate(Resources.Load("Interfaces/" + interfaceName));
		temp.transform.parent = ProjectReferences.MainCameraRef.transform;
		temp.transform.localPosition = new Vector3(0, 0, 1.2f);
		temp.transform.localEulerAngles = new Vector3(0, 180, 0);
		return temp;
	}
} // end class
