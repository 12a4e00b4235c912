/*
 * Keeps game progress and settings in PlayerPrefs. Most entries are three-slot arrays, one slot
 * per profile, indexed by the profile number. Start seeds default cars, upgrades for Car_1 to
 * Car_6, coins and status for Level_1 to Level_30, and the coin totals, and it skips any key that
 * already exists. The public getters and setters check for their key first and rebuild the default
 * when it is absent, so reads still work after PlayerPrefs.DeleteAll. Zone statuses are created
 * only on that lazy path. The settings and the share time are single values, not per-profile
 * arrays.
 */
using UnityEngine;

public class SaveManager : MonoBehaviour {


	// Use this for initialization
	void Start () {
		SetInitialPlayerPrefs();
	}
		
	
	private void SetInitialPlayerPrefs()
	{
		// The per-profile arrays below all hold three slots, so a valid profile number is 0, 1 or
		// 2. Any other number throws IndexOutOfRangeException when an array is indexed.
		SetInitialCars ();
		
		for(int i = 1; i <= 6; i++)
		{
			SetInitialCarsUpgrades ("Car_" + i);
		}
		
		for(int y = 1; y <= 30; y++)
		{
			SetInitialLevelCoins("Level_" + y);
			SetInitialLevelStatus ("Level_" + y);
		}
		
		SetInitialCoinValues ();
	}
	
	/// <summary>
	/// This rewrites only the given profile's slot: the current car goes back to Car_1, and each
	/// car's upgrade value goes back to the same default SetInitialCarsUpgrades writes. Coins and
	/// level data are left unchanged.
	/// </summary>
	public void ResetUserProgress(int CurrentProfileNumber)
	{
		SaveCar ("Car_1", CurrentProfileNumber);
		SaveCarUpgrades ("Car_1", 1110, CurrentProfileNumber);
		SaveCarUpgrades ("Car_2", 1100, CurrentProfileNumber);
		SaveCarUpgrades ("Car_3", 1100, CurrentProfileNumber);
		SaveCarUpgrades ("Car_4", 1111, CurrentProfileNumber);
		SaveCarUpgrades ("Car_5", 1111, CurrentProfileNumber);
		SaveCarUpgrades ("Car_6", 1111, CurrentProfileNumber);
	}
	
	//--------------------settings-----------------------
	
	public void SaveMusicState(bool soundState)
	{
		PlayerPrefsX.SetBool ("SoundState", soundState);
		PlayerPrefs.Save();
	}
	
	public bool GetMusicState()
	{
		// The first read writes true as the default and returns it. This default is not flushed
		// with PlayerPrefs.Save.
		if(!PlayerPrefs.HasKey ("SoundState"))
		{
			PlayerPrefsX.SetBool ("SoundState", true);
			return true;
		}
		
		return PlayerPrefsX.GetBool ("SoundState");
	}
	
	public void SaveFxState(bool soundState)
	{
		PlayerPrefsX.SetBool ("FXState", soundState);
		PlayerPrefs.Save();
	}
	
	public bool GetFxState()
	{
		if(!PlayerPrefs.HasKey ("FXState"))
		{
			PlayerPrefsX.SetBool ("FXState", true);
			return true;
		}
		
		return PlayerPrefsX.GetBool ("FXState");
	}
	
	//----------------------------share--------------------------
	
	public void SaveTime()
	{
		// DateTime.ToBinary packs the ticks and the DateTimeKind into one long. It is stored as
		// text and read back with FromBinary in GetTimeDifference.
		PlayerPrefs.SetString("sysString", System.DateTime.Now.ToBinary().ToString());
		Debug.Log ("aaaaaaaaaaaaaaa" + System.DateTime.Now.ToBinary().ToString());
	}
	
	public string GetTimeDifference()
	{
		// With no saved time, the method returns the same fixed string as when the 12-hour wait
		// has passed.
		if(!PlayerPrefs.HasKey("sysString"))
		{
			return "ShowFacebook";
		}
		
		System.DateTime currentDate = System.DateTime.Now;
        // Convert.ToInt64 throws FormatException if the stored text is not an integer.
        long temp = System.Convert.ToInt64(PlayerPrefs.GetString("sysString"));
        System.DateTime prevDate = System.DateTime.FromBinary(temp);
        
		
		
        System.TimeSpan difference = currentDate.Subtract(prevDate);
		
		// Days is checked first, so the Hours check below sees only differences under one day.
		if(difference.Days > 0)
		{
            return "ShowFacebook";
		}
		
		if(difference.Hours >= 12)
		{
			return "ShowFacebook";
		}
		
		// The remaining wait is measured to the saved time plus 12 hours. Saved at 10:00 and read
		// at 15:30, the target is 22:00 and the result is "06:30:00".
		prevDate = prevDate.AddHours(12);
		difference = prevDate.Subtract(currentDate);
		
		
		string temp1 = string.Format("{0:D2}:{1:D2}:{2:D2}", difference.Hours,difference.Minutes,difference.Seconds);
		
		return temp1;
	}
	
	//---------------------------------cars----------------------------------
	
	private void SetInitialCars()
	{
		// The car array defaults to Car_1 in all three profile slots.
		if(!PlayerPrefs.HasKey("CurrentCar"))
		{
			string[] tempCarArray = new string[] { "Car_1", "Car_1", "Car_1" };
			PlayerPrefsX.SetStringArray ("CurrentCar", tempCarArray);
			Debug.Log ("Saving car array");
		}
		else
		{
			Debug.Log ("Car array exists");
		}
	}
	
	public void SaveCar(string currentCar, int CurrentProfileNumber)
	{
		if(!PlayerPrefs.HasKey("CurrentCar"))
		{
			Debug.Log ("SAVE WAS CORUPTED->RESTORE DEFAULTS");
			SetInitialCars();
		}
		
		// Read-modify-write: the whole array is loaded, one slot is replaced and the array is
		// stored again, which keeps the other profiles' values.
		string[] tempCarArray = PlayerPrefsX.GetStringArray("CurrentCar");
		tempCarArray[CurrentProfileNumber] = currentCar;
		
		PlayerPrefsX.SetStringArray("CurrentCar", tempCarArray);
		PlayerPrefs.Save();
	}
	
	public string GetCar(int CurrentProfileNumber)
	{
		if(!PlayerPrefs.HasKey("CurrentCar"))
		{
			Debug.Log ("SAVE WAS CORUPTED->RESTORE DEFAULTS");
			SetInitialCars();
		}
		
		string[] tempCarArray = PlayerPrefsX.GetStringArray("CurrentCar");
		return tempCarArray[CurrentProfileNumber];
	}
	
	public void SaveCarCamera(string currentCar, float height, float distance, float rotation, 
		float reverseHeight, float reverseDistance, float reverseRotation)
	{
		Debug.Log("Set initial camera poz");
		
		// The order is height, distance, rotation, then the three reverse values. GetCarCamera
		// returns them in the same order.
		float[] tempFloatArray = new float[6] { height, distance, rotation, 
			reverseHeight, reverseDistance, reverseRotation } ;
		PlayerPrefsX.SetFloatArray(currentCar + "Camera", tempFloatArray);
		PlayerPrefs.Save();
	}
	
	public float[] GetCarCamera(string currentCar)
	{
		// When nothing is saved for this car, the method returns six -1 values and writes nothing.
		if(!PlayerPrefs.HasKey(currentCar + "Camera"))
		{
			Debug.Log ("SAVE WAS CORUPTED->RESTORE DEFAULTS");
			return new float[6] { -1f, -1f, -1f, -1f, -1f, -1f } ;
		}
		
		return PlayerPrefsX.GetFloatArray(currentCar + "Camera");
	}
	
	private void SetInitialCarsUpgrades(string carName)
	{
		if(!PlayerPrefs.HasKey(carName + "Upgrades"))
		{
			// Only Car_1 to Car_6 get a default. For any other name nothing is written and the key
			// stays missing.
			if(carName == "Car_1")
			{
				int[] tempCarLevels = new int[3] { 1110, 1110, 1110 };
				PlayerPrefsX.SetIntArray(carName + "Upgrades", tempCarLevels);
				Debug.Log ("Saving " + carName + "upgrades array");
			}
			
			if(carName == "Car_2" || carName == "Car_3")
			{
				int[] tempCarLevels = new int[3] { 1100, 1100, 1100 };
				PlayerPrefsX.SetIntArray(carName + "Upgrades", tempCarLevels);
				Debug.Log ("Saving " + carName + "upgrades array");
			}
			
			if(carName == "Car_4" || carName == "Car_5" || carName == "Car_6")
			{
				int[] tempCarLevels = new int[3] { 1111, 1111, 1111 };
				PlayerPrefsX.SetIntArray(carName + "Upgrades", tempCarLevels);
				Debug.Log ("Saving " + carName + "upgrades array");
			}
		}
		else
		{
			Debug.Log (carName + "Upgrades exists");
		}
	}
	
	public int GetCarUpgrades(string carName, int CurrentProfileNumber)
	{
		if(!PlayerPrefs.HasKey(carName + "Upgrades"))
		{
			Debug.Log ("SAVE WAS CORUPTED->RESTORE DEFAULTS");
			SetInitialCarsUpgrades(carName);
		}
		
		int[] tempCarLevels = PlayerPrefsX.GetIntArray(carName + "Upgrades");
		return tempCarLevels[CurrentProfileNumber];
	}
	
	public void SaveCarUpgrades(string carName, int carUpgrade, int CurrentProfileNumber)
	{
		if(!PlayerPrefs.HasKey(carName + "Upgrades"))
		{
			Debug.Log ("SAVE WAS CORUPTED->RESTORE DEFAULTS");
			SetInitialCarsUpgrades(carName);
		}
		
	
		// Unlike SaveCar and SaveCoins, this does not call PlayerPrefs.Save after writing.
		int[] tempCarLevels = PlayerPrefsX.GetIntArray(carName + "Upgrades");
		tempCarLevels[CurrentProfileNumber] = carUpgrade;
		
		PlayerPrefsX.SetIntArray(carName + "Upgrades", tempCarLevels);
	}
	
	//-------------------------------------levels-------------------------------
	
	private void SetInitialLevelCoins(string levelName)
	{
		if(!PlayerPrefs.HasKey(levelName + "Coins"))
		{
			int[] tempLevelCoins = new int[3] {0, 0, 0};
			PlayerPrefsX.SetIntArray(levelName + "Coins", tempLevelCoins);
		}
		else
		{
			Debug.Log (levelName + "Coins exists");
		}
	}
	
	public int GetLevelCoins(string levelName, int CurrentProfileNumber)
	{
		if(!PlayerPrefs.HasKey(levelName + "Coins"))
		{
			Debug.Log ("SAVE WAS CORUPTED->RESTORE DEFAULTS");
			SetInitialLevelCoins(levelName);
		}
		
		int[] tempLevelCoins = PlayerPrefsX.GetIntArray(levelName + "Coins");
		return tempLevelCoins[CurrentProfileNumber];
	}
	
	public void SaveLevelCoins(string levelName, int nrCoins, int CurrentProfileNumber)
	{
		if(!PlayerPrefs.HasKey(levelName + "Coins"))
		{
			Debug.Log ("SAVE WAS CORUPTED->RESTORE DEFAULTS");
			SetInitialLevelCoins(levelName);
		}
		
		
		int[] tempLevelCoins = PlayerPrefsX.GetIntArray(levelName + "Coins");
		tempLevelCoins[CurrentProfileNumber] = nrCoins;
		
		PlayerPrefsX.SetIntArray(levelName + "Coins", tempLevelCoins);
	}
	
	//-------------------------------------coins-------------------------------
	
	private void SetInitialCoinValues()
	{
		if(!PlayerPrefs.HasKey("Coins"))
		{
			// Every profile starts with zero coins.
			int[] tempCoins = new int[3] {0, 0, 0};
			PlayerPrefsX.SetIntArray("Coins", tempCoins);
			Debug.Log ("Saving coins array");
		}
		else
		{
			Debug.Log ("Coins array exists");
		}
	}
	
	public void SaveCoins(int nrCoins, int CurrentProfileNumber)
	{
		if(!PlayerPrefs.HasKey("Coins"))
		{
			Debug.Log ("SAVE WAS CORUPTED->RESTORE DEFAULTS");
			SetInitialCoinValues();
		}
		
		int[] tempCoins = PlayerPrefsX.GetIntArray("Coins");
		tempCoins[CurrentProfileNumber] = nrCoins;
		
		PlayerPrefsX.SetIntArray("Coins", tempCoins);
		PlayerPrefs.Save();
	}
	
	public int GetCoins(int CurrentProfileNumber)
	{
		if(!PlayerPrefs.HasKey("Coins"))
		{
			Debug.Log ("SAVE WAS CORUPTED->RESTORE DEFAULTS");
			SetInitialCoinValues();
		}
		
		int[] tempCoins = PlayerPrefsX.GetIntArray("Coins");
		return tempCoins[CurrentProfileNumber];
	}
	
	//------------------------------------zones-----------------------------
	
	private void SetInitialZoneStatus()
	{
		for(int i = 1; i <= 3; i++)
		{
			if(!PlayerPrefs.HasKey("Zone" + i + "Status"))
			{
				// Zone1 starts open for every profile. Zone2 and Zone3 get new bool[3], which is
				// all false.
				if(i == 1)
				{
					bool[] tempZoneOpenStat = new bool[3] {true, true, true};
					PlayerPrefsX.SetBoolArray("Zone" + i + "Status", tempZoneOpenStat);
				}
				else
				{
					// new bool[3] is all false, so these zones start locked.
					bool[] tempZoneOpenStat = new bool[3];
					PlayerPrefsX.SetBoolArray("Zone" + i + "Status", tempZoneOpenStat);
				}
			}
			else
			{
				Debug.Log ("Zone" + i + "Status exists");
			}
		}
	}
	
	public bool GetZoneStatus(string zoneName, int CurrentProfileNumber)
	{
		// A missing key for any zone rebuilds all three zones, but existing zone keys are left
		// untouched.
		if(!PlayerPrefs.HasKey(zoneName + "Status"))
		{
			Debug.Log ("SAVE WAS CORUPTED->RESTORE DEFAULTS");
			SetInitialZoneStatus();
		}
		
		bool[] tempStatuses = PlayerPrefsX.GetBoolArray(zoneName + "Status");
		return tempStatuses[CurrentProfileNumber];
	}
	
	public void SaveZoneStatus(string zoneName, bool available, int CurrentProfileNumber)
	{
		if(!PlayerPrefs.HasKey(zoneName + "Status"))
		{
			Debug.Log ("SAVE WAS CORUPTED->RESTORE DEFAULTS");
			SetInitialZoneStatus();
		}
		
		bool[] tempStatuses = PlayerPrefsX.GetBoolArray(zoneName + "Status");
		tempStatuses[CurrentProfileNumber] = available;
		
		
		PlayerPrefsX.SetBoolArray(zoneName + "Status", tempStatuses);
	}
	
	//-------------------------------LevelStatus----------------------------------
	
	private void SetInitialLevelStatus(string levelName)
	{
		if(!PlayerPrefs.HasKey(levelName + "Status"))
		{
			// Every level starts at status 0 in each profile. SelectZoneManager reads 0 for a
			// zone's first level as the case that shows the zone story.
			int[] tempLevelStatus = new int[3] {0, 0, 0};
			PlayerPrefsX.SetIntArray(levelName + "Status", tempLevelStatus);
		}
		else
		{
			Debug.Log (levelName + "Status exists");
		}
	}
	
	public int GetLevelStatus(string levelName, int CurrentProfileNumber)
	{
		if(!PlayerPrefs.HasKey(levelName + "Status"))
		{
			Debug.Log ("SAVE WAS CORUPTED->RESTORE DEFAULTS");
			SetInitialLevelStatus(levelName);
		}
		
		int[] tempLevelStatus = PlayerPrefsX.GetIntArray(levelName + "Status");
		return tempLevelStatus[CurrentProfileNumber];
	}
	
	public void SaveLevelStatus(string levelName, int levelStatusNumber, int CurrentProfileNumber)
	{
		if(!PlayerPrefs.HasKey(levelName + "Status"))
		{
			Debug.Log ("SAVE WAS CORUPTED->RESTORE DEFAULTS");
			SetInitialLevelStatus(levelName);
		}
		
		
		int[] tempLevelStatus = PlayerPrefsX.GetIntArray(levelName + "Status");
		tempLevelStatus[CurrentProfileNumber] = levelStatusNumber;
		
		PlayerPrefsX.SetIntArray(levelName + "Status", tempLevelStatus);
	}
}
