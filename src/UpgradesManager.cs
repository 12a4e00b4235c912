using UnityEngine;
using AdmobAdLib;

//manages upgrades.manages story elements

public class UpgradesManager : MonoBehaviour
{

	private int selectedCar;

	//reference for car name
	private TextMesh carNameRef;
	
	//references the upgrade grid
	private Transform upgradeButtonsContainer;

	//references the car selector
	private GameObject presentationCarsRef;
	
	//variables to describe the current car - from save manager
	private string currentCar;
	
	private int currentCarUpgrades;

	//variable to describe the required upgade
	private int requiredUpgadeNumber;
	
	//string to describe required car
	private string requiredCar;
	
	//the play button
	private GameObject playButtonRef;
	
	//label for coins
	private TextMesh coinsRef;
	
	//the total coins we have
	public int totalCoins;
	
	//the coins required to by an upgrade
	private int[][] upgradePrice = { 
		new int[]{}, 
		new int[]{0,1,3,5,0},
		new int[]{0,5,8,0,0},
		new int[]{0,5,8,0,0},
		new int[]{0,3,3,4,5},
		new int[]{0,3,3,4,6},
		new int[]{0,4,5,6,6}			
	}; 
	
	//clicked upgrade button
	private GameObject clickedUpgradeButton;
	
	//clicked button number;
	private int buttonNumber;
	
	//names for cars for labels
	private string[] carNames = {string.Empty,"Mini Pick-up Truck","Heavy Duty Pick-up Truck","DumpTruck","Trailer Truck","Cargo Box Truck","Big American Wheeler Truck"};

	//references the text for the currently selected car
	private TextMesh selectedCarTextRef;
	
	//references the number of the levels that are unlocked
	private int levelNumber;
	
	//temporary upgrade number - used for finding the object that matches a certain piece
	private int tempUpgradeNumber;
	
	//the star reference - that thing that tells you where to upgrade
	private GameObject sageataRef;

	//array that contains the text for mission descriptions
	private string[] textToshow = {string.Empty,"Level_1:_@Car_1@ \nwith #1110#","Level_2:_@Car_1@ \nwith #3110#","Level_3:_@Car_1@ \nwith #3310#",
			"Level_4:_@Car_1@ \nwith #3310#","Level_5:_@Car_1@ \nwith #3330#","Level_6:_@Car_2@ \nwith #1100#",
			"Level_7:_@Car_2@ \nwith #3100#","Level_8:_@Car_2@ \nwith #3100#","Level_9:_@Car_2@ \nwith #3100#",
			"Level_10:_@Car_2@ \nwith #3300#","Level_11:_@Car_3@ \nwith #1100#","Level_12:_@Car_3@ \nwith #3100#",
			"Level_13:_@Car_3@ \nwith #3100#","Level_14:_@Car_3@ \nwith #3100#","Level_15:_@Car_3@ \nwith #3300#",
			"Level_16:_@Car_4@ \nwith #1111#","Level_17:_@Car_4@ \nwith #3111#","Level_18:_@Car_4@ \nwith #3311#",
			"Level_19:_@Car_4@ \nwith #3331#","Level_20:_@Car_4@ \nwith #3333#","Level_21:_@Car_5@ \nwith #1111#",
			"Level_22:_@Car_5@ \nwith #3111#","Level_23:_@Car_5@ \nwith #3311#","Level_24:_@Car_5@ \nwith #3331#",
			"Level_25:_@Car_5@ \nwith #3333#","Level_26:_@Car_6@ \nwith #1111#","Level_27:_@Car_6@ \nwith #3111#",
			"Level_28:_@Car_6@ \nwith #3311#","Level_29:_@Car_6@ \nwith #3331#","Level_30:_@Car_6@ \nwith #3333#"};

	//references the lockedCars gameobject
	private GameObject lockedCarRefs;

	//enables or disables the lock icons
	private bool lockIsActive;

	
	// Use this for initialization
	void Start ()
	{					
		//get ref for sageata
		sageataRef = GameObject.Find("Sageata");
		
		Debug.Log("LEVEL TO LOAD" + ProjectReferences.GameManagerReference.levelToLoad);
		
		//find references
		presentationCarsRef = GameObject.Find("PresentationCars");
		
		selectedCarTextRef = GameObject.Find("SelectedCarText").GetComponent<TextMesh>();
		
		coinsRef = GameObject.Find("UpgradesMoneyText").GetComponent<TextMesh>();		
		
		//retrieve the total coins from the save manager
		totalCoins = ProjectReferences.SaveManagerRef.GetCoins(ProjectReferences.currentProfile);

		playButtonRef = transform.FindChild("StartButton").gameObject;

		//change the level details according to the selected level
		GameObject.Find("MissionDetailsText").GetComponent<TextMesh>().text = CustomizeMissionText(ProjectReferences.GameManagerReference.levelToLoad);

		//retrieve the level as an integer
		levelNumber = 30;

		for (int i = 1; i < 30; i++) 
		{
			if(ProjectReferences.SaveManagerRef.GetLevelStatus("Level_" + i , ProjectReferences.currentProfile) == 0)
			{
				levelNumber = i;
				break;
			}		
		}	

		
		//get what contains the locked car gameobjects - blockades
		lockedCarRefs = GameObject.Find("LockedCars");


		//retrieve the current car
		currentCar = ProjectReferences.SaveManagerRef.GetCar(ProjectReferences.currentProfile);

		//retrieve teh selected car as an integer
		int.TryParse(currentCar.Substring(4),out selectedCar);
		
		//update the current car - for upgrades and stuff
		UpdateCurrentCar();
		
		//update the label thatdescribes the coins
		UpdateCoinsText();
		
	}
	

	
	
	//change the money in the money textmesh
	public void UpdateCoinsText()
	{
		//update the text - make the money slightly ballanced in gameplay , so that people feel the crunch
		coinsRef.text = "Cash: " + (totalCoins * 10000).ToString("C0");
	}
	
	private string CustomizeMissionText(string currentLevel)
	{
		//string to store our text
		string textForLevel = currentLevel +  ":_";
		
		//string to data for the current level
		string relevantData = string.Empty;
		
		//go through the big array to find our text
		for (int i = 0; i < textToshow.Length; i++) 
		{			
			if(textToshow[i].Contains(textForLevel))
			{
				//cut out unwanted things
				relevantData =textToshow[i].Substring(textToshow[i].IndexOf(":_") + 2) ;
				
				//break out of forloop
				break;
			}
			
		}//end of forloop that searches the big array
		
		//find our required car
		requiredCar = relevantData.Substring(relevantData.IndexOf("@") + 1,5);
				
		//number of car, used for array
		int carNumber;				
		
		int.TryParse(relevantData.Substring(5,1),out carNumber);
		
		Debug.Log("CAR NUMBER" + carNumber);
		
		//modify that array
		relevantData = carNames[carNumber] + relevantData.Substring(relevantData.LastIndexOf("@") + 1);
		
		//modify the text to show the appropriate indicator number
		relevantData = ShowUpgradeNumber(relevantData);		
		
		//return stuff
		return relevantData;	
		
	}//end of function to customize mission text
	
	private string ShowUpgradeNumber(string inputText)
	{
		string textCandidate = inputText.Substring(inputText.IndexOf("#")+1,4);
				
		//get the number of upgrades we need
		requiredUpgadeNumber = textCandidate.Split('3').Length - 1;
				
		string comeIn;
		
		
		if(requiredUpgadeNumber == 0)
		{
			//if no upgrades are needed
			comeIn = "no upgrades";
		}
		else
		{
			comeIn = "upgrade " + requiredUpgadeNumber;
		}
		
		//remember this number
		tempUpgradeNumber = requiredUpgadeNumber;
		
		//edit the message
		inputText = inputText.Replace("#" + textCandidate + "#", comeIn);
		
		int.TryParse(textCandidate,out requiredUpgadeNumber);
				
		return inputText;
	}
	
	//changes the current car
	private void UpdateCurrentCar()
	{	
		//find out what upgrades the current car has
		currentCarUpgrades = ProjectReferences.SaveManagerRef.GetCarUpgrades(currentCar,ProjectReferences.currentProfile);
		
		//iterate through all the cars
		for (int i = 0; i < presentationCarsRef.transform.childCount; i++) 
		{
			//get child reference
			Transform child = presentationCarsRef.transform.GetChild(i);
			//deactivate each one
			child.gameObject.SetActive(false);
			//if it is the same as the current car and the stuff
			if(child.name == "Presentation" + currentCar)
			{
				child.gameObject.SetActive(true);
				child.GetComponent<ShowUpgradesOnCar>().ShowUpgrades(currentCar,currentCarUpgrades);
			}//end of if
		}//end of forloop
		
		//update car name
		selectedCarTextRef.text = carNames[selectedCar];
		
		
		if(selectedCar -1 <= (levelNumber - 1) / 5)
		{
			lockIsActive = false;
			//activate all upgrade buttons for that car
			lockedCarRefs.SetActive(false);
		}
		else
		{
			lockIsActive = true;
			//deactivate all upgrade buttons for that car
			lockedCarRefs.SetActive(true);
		}
		
		//show the upgrade needed
		UpdateUpgradeButtons();
		
		//check if car has sufficient upgraddes
		CheckIfCarIsGoodForCurrentLevel();
		
		
	}//end of function that changes current car
	
	
	private void CheckIfCarIsGoodForCurrentLevel()
	{
		Debug.Log("Upgrade_" + requiredUpgadeNumber + " current " + currentCarUpgrades + " " + tempUpgradeNumber);
		
		
		//if the two strings match and the current car has equal or more number of upgrades
		if(currentCar == requiredCar && currentCarUpgrades >= requiredUpgadeNumber)
		{
			//destroy star
			Destroy(sageataRef);		
			//enable button
			playButtonRef.SetActive(true);
		}
		else
		{
			
			if(requiredCar == "Car_1")
			{
				
				Debug.Log("aaaaaaaaaaaaaaaaaaaaaa" + (5 - tempUpgradeNumber));
				//enable or disable arrow
				if(sageataRef)
				{
					//enable arrow
					if(currentCar != "Car_1")
					{
						sageataRef.SetActive(false);
					}
					else
					{
						sageataRef.SetActive(true);
					}
					//try to show arrow
					try
					{	
						sageataRef.transform.position = GameObject.Find("Upgrade_" + (5 - tempUpgradeNumber)).transform.position;
					}
					catch{}				
				}
			}
			else
			{
				//destroy star
				Destroy(sageataRef);
			}
			
			//disable button
			playButtonRef.SetActive(false);
			
			
		}//end of else condition
	}
	
	
	private void UpdateUpgradeButtons()
	{
		//find the upgrade buttons
		GameObject buttons = GameObject.Find("UpgradeButtons");
		
		//make a temporary variable
		int tempCarUpgrades = currentCarUpgrades;
		
		//iterate through upgrade buttons
		for (int i = 1; i <= buttons.transform.childCount; i++) 
		{
			//transform number into stuff
			float whatToLoad = tempCarUpgrades % 10;
			
			tempCarUpgrades /= 10;
			
			GameObject temp = buttons.transform.FindChild("Upgrade_" + i).gameObject;
			
			temp.renderer.material.mainTexture = Resources.Load("Upgrades/Upgrade" + whatToLoad) as Texture2D;
			
			if(whatToLoad == 0 || whatToLoad == 3)
			{	
				//disable button
				temp.collider.enabled = false;
				temp.transform.GetChild(0).gameObject.SetActive(false);
			}
			else
			{
				//enable button
				temp.collider.enabled = true;
				temp.transform.GetChild(0).gameObject.SetActive(true);
			}
			
		}//end of forloop that iterates through buttons
		
	}//end of function that updates upgrade buttons
	
	
	// Update is called once per frame
	void Update ()
	{
		
		if(ProjectReferences.ClickManagerRef.GetClickedObjName() == "Back" || Input.GetKeyDown(KeyCode.Escape))
		{
			//add sound
			ProjectReferences.SoundManagerRef.AddFxSound("ButtonBack",1,false);
			ProjectReferences.showMissionList = true;			
		}
		
		if(ProjectReferences.ClickManagerRef.GetClickedObjName() != null)
		{
			//if the start button is clicked - new game button
			if(ProjectReferences.ClickManagerRef.GetClickedObjName() == "StartButton")
			{
				ProjectReferences.SoundManagerRef.AddFxSound("ButtonForward",1,false);
				ProjectReferences.GameManagerReference.carToLoad = currentCar;
				//save the selected car
				ProjectReferences.SaveManagerRef.SaveCar(currentCar,ProjectReferences.currentProfile);
				//activate loading screen
				ProjectReferences.showLoadingScreen = true;
			}
			
			if(ProjectReferences.ClickManagerRef.GetClickedObjName() == "UpgradePreviewLeft")
			{
				//add sound
				ProjectReferences.SoundManagerRef.AddFxSound("ButtonForward",1,false);
				
				selectedCar--;
				
				if(selectedCar < 1)
				{
					selectedCar = 6;
				}
				
				currentCar = "Car_" + selectedCar;
			
				UpdateCurrentCar();
			}
			
			if(ProjectReferences.ClickManagerRef.GetClickedObjName() == "ShopButton")
			{
				ShowFacebookPopup();
			}
			
			if(ProjectReferences.ClickManagerRef.GetClickedObjName() == "UpgradePreviewRight")
			{
				//add sound
				ProjectReferences.SoundManagerRef.AddFxSound("ButtonForward",1,false);
				
				selectedCar++;
				
				if(selectedCar > 6)
				{
					selectedCar = 1;
				}
				
				//update car variable
				currentCar = "Car_" + selectedCar;	
				
				//update the current car and see what restrictions it has
				UpdateCurrentCar();
			}
			
			if(lockIsActive == false)
			{
				if(ProjectReferences.ClickManagerRef.GetClickedObjName().Contains("Upgrade_"))
				{			
					
					//destroy star
					Destroy(sageataRef);
					
					//add sound for pressing
					ProjectReferences.SoundManagerRef.AddFxSound("ButtonForward",1,false);
					
					//retrieve the clicked object - so that we can change it later
					clickedUpgradeButton = ProjectReferences.ClickManagerRef.GetClickedGameObject();
					
					buttonNumber = 0;
					
					int.TryParse(clickedUpgradeButton.name.Substring(clickedUpgradeButton.name.IndexOf("_") + 1),out buttonNumber);
					
					
					
					//load upgrade confirmation
					ShowUpgradePopup();
					
			
				}//end of if that checks if an upgrade button was pressed	
			}//end of if that checks for lockActive			
			
		}//end of if that checks for click - is not null		
		
	}//end of update fucntion
	
	//shows the upgrade stuff
	private void ShowUpgradePopup()
	{
		//disable this script
		enabled = false;
		
		//load game object and instantiate
		GameObject temp = (GameObject)Instantiate(Resources.Load("Interfaces/UpgradeConfirmation"));
		
		//make slide show parent
		temp.transform.parent = ProjectReferences.MainCameraRef.transform;
		
		//adjust position
		temp.transform.localPosition = new Vector3(0,0,1.2f);
		
		//adjust rotation
		temp.transform.localEulerAngles = new Vector3(0,180,0);
		
		temp.GetComponent<UpgradeConfirmation>().CustonConstructorConfirmation(totalCoins,upgradePrice[selectedCar][5 - buttonNumber],5 - buttonNumber);
		
	}
	
	//show facebook popup
	private void ShowFacebookPopup()
	{
		//disable this script
		enabled = false;
		
		//load game object and instantiate
		GameObject temp = (GameObject)Instantiate(Resources.Load("Interfaces/FacebookNotAvailable"));
		
		//make slide show parent
		temp.transform.parent = ProjectReferences.MainCameraRef.transform;
		
		//adjust position
		temp.transform.localPosition = new Vector3(0,0,1.2f);
		
		//adjust rotation
		temp.transform.localEulerAngles = new Vector3(0,180,0);
		
		try{sageataRef.SetActive(false);}
		catch{}
	}
	
	//function that buys upgrades
	public void BuyUpgrade()
	{				
		//if this is the last upgrade button , then don't check if another button is available
		if(buttonNumber == 4)
		{		
			//substract coins
			totalCoins -= upgradePrice[selectedCar][5 - buttonNumber];
		
			//update the text on screen
			UpdateCoinsText();
			
			//save the coins into remaining money object and ultimately save them to disk
			ProjectReferences.SaveManagerRef.SaveCoins(totalCoins,ProjectReferences.currentProfile);
			
			//deactivate the collider
			clickedUpgradeButton.collider.enabled = false;
			
			//change the button texture
			clickedUpgradeButton.renderer.material.mainTexture = Resources.Load("Upgrades/Upgrade3") as Texture2D;
					
			//save the upgrades to save manager
			int tempAdd = (int)(currentCarUpgrades + 2*Mathf.Pow(10, buttonNumber - 1));
			
			//send it back to itself
			currentCarUpgrades = tempAdd;
			
			//save upgrages
			ProjectReferences.SaveManagerRef.SaveCarUpgrades(currentCar,currentCarUpgrades,ProjectReferences.currentProfile);
			
			//refresh the car and its upgrade buttons
			UpdateCurrentCar();
		}		
		else if(!GameObject.Find("Upgrade_" + (buttonNumber + 1)).collider.enabled)
		{	
			//substract coins
			totalCoins -= upgradePrice[selectedCar][5 - buttonNumber];
		
			//update the text on screen
			UpdateCoinsText();
			
			//save the coins into remaining money object and ultimately save them to disk
			ProjectReferences.SaveManagerRef.SaveCoins(totalCoins,ProjectReferences.currentProfile);
			
			//deactivate the collider
			clickedUpgradeButton.collider.enabled = false;
			
			//change the button texture
			clickedUpgradeButton.renderer.material.mainTexture = Resources.Load("Upgrades/Upgrade3") as Texture2D;
			

			//save the upgrades to save manager
			int tempAdd = (int)(currentCarUpgrades + 2*Mathf.Pow(10, buttonNumber - 1));
			
			//send it back to itself
			currentCarUpgrades = tempAdd;
			
			//save upgrages
			ProjectReferences.SaveManagerRef.SaveCarUpgrades(currentCar,currentCarUpgrades,ProjectReferences.currentProfile);
			
			//refresh the car and its upgrade buttons
			UpdateCurrentCar();
	
		}		
		
		
	}
}//end of script
