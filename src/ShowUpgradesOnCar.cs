/*
 * Switches which upgrade models are visible on a vehicle. ShowUpgrades picks a branch from the car
 * name string and an integer upgrade code. It looks up the vehicle's upgrade container or
 * containers by a hierarchy path built from this object's own name. It then walks every child,
 * activating those named in that branch and deactivating all the rest. Car_1 to Car_3 use one
 * Upgrades container, while Car_4 to Car_6 set a truck container and a trailer container together;
 * no state is kept between calls.
 */
using UnityEngine;

/// <summary>
/// Every lookup is a path that starts with this object's name, so the component has to sit on the
/// object whose name heads the vehicle's hierarchy.
/// </summary>
public class ShowUpgradesOnCar : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}

    /// <summary>
    /// Sets the visible upgrade models for the given car and code. carName must exactly match one
    /// of Car_1 to Car_6, and upgradeNumber must match one of the codes checked in that car's
    /// block; any other combination matches no branch and leaves every child as it was. The car
    /// blocks are separate if statements, not else-if, but carName can equal only one literal at a
    /// time, so at most one block runs, and likewise at most one code branch inside it.
    /// </summary>
    public void ShowUpgrades(string carName, int upgradeNumber)
    {

        /////////////////////////////////////////////////
        //////////////// CAR UPGRADES //////////////////
        ///////////////////////////////////////////////

        if (carName == "Car_1") {

			// GameObject.Find returns null when no object matches the path, and each code branch
			// below reads its transform, so the Upgrades child must exist whenever a matching
			// Car_1 code is passed.
			GameObject upgradesParent = GameObject.Find(gameObject.name+"/Upgrades");

			// Each branch scans all children instead of toggling only the named ones, so models
			// shown by an earlier call are switched off and the result does not depend on what was
			// visible before.
			if(upgradeNumber == 1110)
			{
				// The loop only changes active state and never reparents or destroys children, so
				// childCount stays fixed during the scan.
				for(int i=0;i< upgradesParent.transform.childCount;i++)
				{
					Transform currentUpgrade = upgradesParent.transform.GetChild(i);

					// Names are compared with ordinary string equality, which is exact and
					// case-sensitive: a child named upgrade0 or Upgrade0 (1) would not match and
					// would be hidden.
					if(currentUpgrade.name == "Upgrade0")
					{
						currentUpgrade.gameObject.SetActive(true);
					}
					else
					{
						// Every child of Upgrades not in the list is deactivated, whatever it is,
						// so only upgrade models should be placed under this container.
						currentUpgrade.gameObject.SetActive(false);
					}
				}
			}

			////////////////////

			if(upgradeNumber == 3110)
			{
				// Example: with children Upgrade0 to Upgrade3, code 3110 leaves Upgrade0 and
				// Upgrade1 active and Upgrade2 and Upgrade3 inactive.
				for(int i=0;i< upgradesParent.transform.childCount;i++)
				{
					Transform currentUpgrade = upgradesParent.transform.GetChild(i);
					
					if(currentUpgrade.name == "Upgrade0" || currentUpgrade.name == "Upgrade1")
					{
						currentUpgrade.gameObject.SetActive(true);
					}
					else
					{
						currentUpgrade.gameObject.SetActive(false);
					}
				}
			}

			////////////////////
			
			if(upgradeNumber == 3310)
			{
				for(int i=0;i< upgradesParent.transform.childCount;i++)
				{
					Transform currentUpgrade = upgradesParent.transform.GetChild(i);
					
					if(currentUpgrade.name == "Upgrade0" || currentUpgrade.name == "Upgrade1" || currentUpgrade.name == "Upgrade2")
					{
						currentUpgrade.gameObject.SetActive(true);
					}
					else
					{
						currentUpgrade.gameObject.SetActive(false);
					}
				}
			}

			////////////////////

			if(upgradeNumber == 3330)
			{
				for(int i=0;i< upgradesParent.transform.childCount;i++)
				{
					Transform currentUpgrade = upgradesParent.transform.GetChild(i);
					
					// Unlike the other Car_1 codes, this list omits Upgrade0, so Upgrade0 ends up
					// inactive even if an earlier call had shown it.
					if(currentUpgrade.name == "Upgrade3" || currentUpgrade.name == "Upgrade1" || currentUpgrade.name == "Upgrade2")
					{
						currentUpgrade.gameObject.SetActive(true);
					}
					else
					{
						currentUpgrade.gameObject.SetActive(false);
					}
				}
			}
		}

		/////////////////////////////////////////////////
		//////////////// CAR UPGRADES //////////////////
		///////////////////////////////////////////////
		
		if(carName == "Car_2"){
			
			// Same relative path as Car_1; the different variable name does not change which
			// object is found, since the path is still built from this object's name.
			GameObject upgradesCar2Parent = GameObject.Find(gameObject.name+"/Upgrades");
			
			// Car_2 accepts 1100, 3100 and 3300: 1100 shows only Upgrade0, 3100 only Upgrade2, and
			// 3300 Upgrade1 and Upgrade2.
			if(upgradeNumber == 1100)
			{
				for(int i=0;i< upgradesCar2Parent.transform.childCount;i++)
				{
					Transform currentUpgrade = upgradesCar2Parent.transform.GetChild(i);
					
					if(currentUpgrade.name == "Upgrade0")
					{
						currentUpgrade.gameObject.SetActive(true);
					}
					else
					{
						currentUpgrade.gameObject.SetActive(false);
					}
				}
			}
			
			////////////////////
			
			if(upgradeNumber == 3100)
			{
				for(int i=0;i< upgradesCar2Parent.transform.childCount;i++)
				{
					Transform currentUpgrade = upgradesCar2Parent.transform.GetChild(i);
					
					// For Car_2 this single name replaces Upgrade0, so code 3100 leaves exactly
					// one child visible rather than adding to the 1100 set.
					if(currentUpgrade.name == "Upgrade2")
					{
						currentUpgrade.gameObject.SetActive(true);
					}
					else
					{
						currentUpgrade.gameObject.SetActive(false);
					}
				}
			}
			
			////////////////////
			
			if(upgradeNumber == 3300)
			{
				for(int i=0;i< upgradesCar2Parent.transform.childCount;i++)
				{
					Transform currentUpgrade = upgradesCar2Parent.transform.GetChild(i);
					
					if(currentUpgrade.name == "Upgrade1" || currentUpgrade.name == "Upgrade2")
					{
						currentUpgrade.gameObject.SetActive(true);
					}
					else
					{
						currentUpgrade.gameObject.SetActive(false);
					}
				}
			}
		}
		
		/////////////////////////////////////////////////
		//////////////// CAR UPGRADES //////////////////
		///////////////////////////////////////////////
		
		if(carName == "Car_3"){
			
			// Car_3 shares its three codes with Car_2 but not their results: 1100 shows Upgrade0,
			// 3100 shows Upgrade0 and Upgrade1, and 3300 shows Upgrade1 and Upgrade2, so a code
			// only has meaning together with its car name.
			GameObject upgradesCar3Parent = GameObject.Find(gameObject.name+"/Upgrades");
			
			if(upgradeNumber == 1100)
			{
				for(int i=0;i< upgradesCar3Parent.transform.childCount;i++)
				{
					Transform currentUpgrade = upgradesCar3Parent.transform.GetChild(i);
					
					if(currentUpgrade.name == "Upgrade0")
					{
						currentUpgrade.gameObject.SetActive(true);
					}
					else
					{
						currentUpgrade.gameObject.SetActive(false);
					}
				}
			}
			
			////////////////////
			
			if(upgradeNumber == 3100)
			{
				for(int i=0;i< upgradesCar3Parent.transform.childCount;i++)
				{
					Transform currentUpgrade = upgradesCar3Parent.transform.GetChild(i);
					
					if(currentUpgrade.name == "Upgrade1" || currentUpgrade.name == "Upgrade0")
					{
						currentUpgrade.gameObject.SetActive(true);
					}
					else
					{
						currentUpgrade.gameObject.SetActive(false);
					}
				}
			}
			
			////////////////////
			
			if(upgradeNumber == 3300)
			{
				for(int i=0;i< upgradesCar3Parent.transform.childCount;i++)
				{
					Transform currentUpgrade = upgradesCar3Parent.transform.GetChild(i);
					
					if(currentUpgrade.name == "Upgrade1" || currentUpgrade.name == "Upgrade2")
					{
						currentUpgrade.gameObject.SetActive(true);
					}
					else
					{
						currentUpgrade.gameObject.SetActive(false);
					}
				}
			}
		}

		// Car_4 to Car_6 are two-part vehicles: each code sets exactly one model on the truck and
		// exactly one on the trailer, through two separate scans.
		if(carName == "Car_4"){

			// The trailer path has no Upgrades level, so the trailer's direct children are scanned
			// and every child of Trailer other than the named one is deactivated.
			GameObject upgradesCar4Trailer = GameObject.Find(gameObject.name+"/Trailer");
			// Both lookups run before the code is checked, but neither result is read unless a
			// code matches; when one does, both Truck/Upgrades and Trailer must exist, or reading
			// transform on a null result throws.
			GameObject upgradesCar4Car = GameObject.Find(gameObject.name+"/Truck/Upgrades");

			
			// Car_4 table: 1111 gives Upgrade0 with Upgrade0trailer, 3111 Upgrade0 with
			// Upgrade1trailer, 3311 Upgrade0 with Upgrade2trailer, 3331 Upgrade1 with
			// Upgrade2trailer, and 3333 Upgrade1 with Upgrade3trailer.
			if(upgradeNumber == 1111)
			{
				for(int i=0;i< upgradesCar4Car.transform.childCount;i++)
				{
					Transform currentUpgrade = upgradesCar4Car.transform.GetChild(i);
					
					if(currentUpgrade.name == "Upgrade0")
					{
						currentUpgrade.gameObject.SetActive(true);
					}
					else
					{
						currentUpgrade.gameObject.SetActive(false);
					}
				}

				// The two scans work on different parents, so their order does not affect the
				// result.
				for(int i=0;i< upgradesCar4Trailer.transform.childCount;i++)
				{
					Transform currentUpgrade = upgradesCar4Trailer.transform.GetChild(i);
					
					// Trailer child names carry a trailer suffix, so they never collide with the
					// truck's Upgrade names even though both sets count from 0.
					if(currentUpgrade.name == "Upgrade0trailer")
					{
						currentUpgrade.gameObject.SetActive(true);
					}
					else
					{
						currentUpgrade.gameObject.SetActive(false);
					}
				}
			}
			
			////////////////////
			
			if(upgradeNumber == 3111)
			{

				for(int i=0;i< upgradesCar4Car.transform.childCount;i++)
				{
					Transform currentUpgrade = upgradesCar4Car.transform.GetChild(i);
					
					if(currentUpgrade.name == "Upgrade0")
					{
						currentUpgrade.gameObject.SetActive(true);
					}
					else
					{
						currentUpgrade.gameObject.SetActive(false);
					}
				}

				for(int i=0;i< upgradesCar4Trailer.transform.childCount;i++)
				{
					Transform currentUpgrade = upgradesCar4Trailer.transform.GetChild(i);
					
					if(currentUpgrade.name == "Upgrade1trailer")
					{
						currentUpgrade.gameObject.SetActive(true);
					}
					else
					{
						currentUpgrade.gameObject.SetActive(false);
					}
				}
			}
			
			////////////////////
			
			if(upgradeNumber == 3311)
			{
				
				for(int i=0;i< upgradesCar4Car.transform.childCount;i++)
				{
					Transform currentUpgrade = upgradesCar4Car.transform.GetChild(i);
					
					if(currentUpgrade.name == "Upgrade0")
					{
						currentUpgrade.gameObject.SetActive(true);
					}
					else
					{
						currentUpgrade.gameObject.SetActive(false);
					}
				}
				
				for(int i=0;i< upgradesCar4Trailer.transform.childCount;i++)
				{
					Transform currentUpgrade = upgradesCar4Trailer.transform.GetChild(i);
					
					if(currentUpgrade.name == "Upgrade2trailer")
					{
						currentUpgrade.gameObject.SetActive(true);
					}
					else
					{
						currentUpgrade.gameObject.SetActive(false);
					}
				}
			}
			
			////////////////////
			
			if(upgradeNumber == 3331)
			{
				
				for(int i=0;i< upgradesCar4Car.transform.childCount;i++)
				{
					Transform currentUpgrade = upgradesCar4Car.transform.GetChild(i);
					
					// Code 3331 keeps the same trailer model as 3311, so moving between these two
					// codes only swaps Upgrade0 for Upgrade1 on the truck.
					if(currentUpgrade.name == "Upgrade1")
					{
						currentUpgrade.gameObject.SetActive(true);
					}
					else
					{
						currentUpgrade.gameObject.SetActive(false);
					}
				}
				
				for(int i=0;i< upgradesCar4Trailer.transform.childCount;i++)
				{
					Transform currentUpgrade = upgradesCar4Trailer.transform.GetChild(i);
					
					if(currentUpgrade.name == "Upgrade2trailer")
					{
						currentUpgrade.gameObject.SetActive(true);
					}
					else
					{
						currentUpgrade.gameObject.SetActive(false);
					}
				}
			}
			
			////////////////////
			
			if(upgradeNumber == 3333)
			{
				
				for(int i=0;i< upgradesCar4Car.transform.childCount;i++)
				{
					Transform currentUpgrade = upgradesCar4Car.transform.GetChild(i);
					
					if(currentUpgrade.name == "Upgrade1")
					{
						currentUpgrade.gameObject.SetActive(true);
					}
					else
					{
						currentUpgrade.gameObject.SetActive(false);
					}
				}
				
				for(int i=0;i< upgradesCar4Trailer.transform.childCount;i++)
				{
					Transform currentUpgrade = upgradesCar4Trailer.transform.GetChild(i);
					
					if(currentUpgrade.name == "Upgrade3trailer")
					{
						currentUpgrade.gameObject.SetActive(true);
					}
					else
					{
						currentUpgrade.gameObject.SetActive(false);
					}
				}
			}
		}

		// Car_5 uses the same codes and paths as Car_4 and matches it everywhere except 3311,
		// which shows Upgrade1 on the truck and keeps Upgrade1trailer, the same trailer as 3111.
		if(carName == "Car_5"){
			
			GameObject upgradesCar5Trailer = GameObject.Find(gameObject.name+"/Trailer");
			GameObject upgradesCar5Car = GameObject.Find(gameObject.name+"/Truck/Upgrades");
			
			
			if(upgradeNumber == 1111)
			{
				for(int i=0;i< upgradesCar5Car.transform.childCount;i++)
				{
					Transform currentUpgrade = upgradesCar5Car.transform.GetChild(i);
					
					if(currentUpgrade.name == "Upgrade0")
					{
						currentUpgrade.gameObject.SetActive(true);
					}
					else
					{
						currentUpgrade.gameObject.SetActive(false);
					}
				}
				
				for(int i=0;i< upgradesCar5Trailer.transform.childCount;i++)
				{
					Transform currentUpgrade = upgradesCar5Trailer.transform.GetChild(i);
					
					if(currentUpgrade.name == "Upgrade0trailer")
					{
						currentUpgrade.gameObject.SetActive(true);
					}
					else
					{
						currentUpgrade.gameObject.SetActive(false);
					}
				}
			}
			
			////////////////////
			
			if(upgradeNumber == 3111)
			{
				
				for(int i=0;i< upgradesCar5Car.transform.childCount;i++)
				{
					Transform currentUpgrade = upgradesCar5Car.transform.GetChild(i);
					
					if(currentUpgrade.name == "Upgrade0")
					{
						currentUpgrade.gameObject.SetActive(true);
					}
					else
					{
						currentUpgrade.gameObject.SetActive(false);
					}
				}
				
				for(int i=0;i< upgradesCar5Trailer.transform.childCount;i++)
				{
					Transform currentUpgrade = upgradesCar5Trailer.transform.GetChild(i);
					
					if(currentUpgrade.name == "Upgrade1trailer")
					{
						currentUpgrade.gameObject.SetActive(true);
					}
					else
					{
						currentUpgrade.gameObject.SetActive(false);
					}
				}
			}
			
			////////////////////
			
			if(upgradeNumber == 3311)
			{
				
				for(int i=0;i< upgradesCar5Car.transform.childCount;i++)
				{
					Transform currentUpgrade = upgradesCar5Car.transform.GetChild(i);
					
					if(currentUpgrade.name == "Upgrade1")
					{
						currentUpgrade.gameObject.SetActive(true);
					}
					else
					{
						currentUpgrade.gameObject.SetActive(false);
					}
				}
				
				for(int i=0;i< upgradesCar5Trailer.transform.childCount;i++)
				{
					Transform currentUpgrade = upgradesCar5Trailer.transform.GetChild(i);
					
					if(currentUpgrade.name == "Upgrade1trailer")
					{
						currentUpgrade.gameObject.SetActive(true);
					}
					else
					{
						currentUpgrade.gameObject.SetActive(false);
					}
				}
			}
			
			////////////////////
			
			if(upgradeNumber == 3331)
			{
				
				for(int i=0;i< upgradesCar5Car.transform.childCount;i++)
				{
					Transform currentUpgrade = upgradesCar5Car.transform.GetChild(i);
					
					if(currentUpgrade.name == "Upgrade1")
					{
						currentUpgrade.gameObject.SetActive(true);
					}
					else
					{
						currentUpgrade.gameObject.SetActive(false);
					}
				}
				
				for(int i=0;i< upgradesCar5Trailer.transform.childCount;i++)
				{
					Transform currentUpgrade = upgradesCar5Trailer.transform.GetChild(i);
					
					if(currentUpgrade.name == "Upgrade2trailer")
					{
						currentUpgrade.gameObject.SetActive(true);
					}
					else
					{
						currentUpgrade.gameObject.SetActive(false);
					}
				}
			}
			
			////////////////////
			
			if(upgradeNumber == 3333)
			{
				
				for(int i=0;i< upgradesCar5Car.transform.childCount;i++)
				{
					Transform currentUpgrade = upgradesCar5Car.transform.GetChild(i);
					
					if(currentUpgrade.name == "Upgrade1")
					{
						currentUpgrade.gameObject.SetActive(true);
					}
					else
					{
						currentUpgrade.gameObject.SetActive(false);
					}
				}
				
				for(int i=0;i< upgradesCar5Trailer.transform.childCount;i++)
				{
					Transform currentUpgrade = upgradesCar5Trailer.transform.GetChild(i);
					
					if(currentUpgrade.name == "Upgrade3trailer")
					{
						currentUpgrade.gameObject.SetActive(true);
					}
					else
					{
						currentUpgrade.gameObject.SetActive(false);
					}
				}
			}
		}

		// Car_6 uses the same codes and paths, but its trailer has one more step: 1111 to 3331
		// keep Upgrade0 on the truck while the trailer goes from Upgrade0trailer up to
		// Upgrade3trailer, and only 3333 switches the truck to Upgrade1 with Upgrade4trailer.
		if(carName == "Car_6"){
			
			GameObject upgradesCar6Trailer = GameObject.Find(gameObject.name+"/Trailer");
			GameObject upgradesCar6Car = GameObject.Find(gameObject.name+"/Truck/Upgrades");
			
			
			if(upgradeNumber == 1111)
			{
				for(int i=0;i< upgradesCar6Car.transform.childCount;i++)
				{
					Transform currentUpgrade = upgradesCar6Car.transform.GetChild(i);
					
					if(currentUpgrade.name == "Upgrade0")
					{
						currentUpgrade.gameObject.SetActive(true);
					}
					else
					{
						currentUpgrade.gameObject.SetActive(false);
					}
				}
				
				for(int i=0;i< upgradesCar6Trailer.transform.childCount;i++)
				{
					Transform currentUpgrade = upgradesCar6Trailer.transform.GetChild(i);
					
					if(currentUpgrade.name == "Upgrade0trailer")
					{
						currentUpgrade.gameObject.SetActive(true);
					}
					else
					{
						currentUpgrade.gameObject.SetActive(false);
					}
				}
			}
			
			////////////////////
			
			if(upgradeNumber == 3111)
			{
				
				for(int i=0;i< upgradesCar6Car.transform.childCount;i++)
				{
					Transform currentUpgrade = upgradesCar6Car.transform.GetChild(i);
					
					if(currentUpgrade.name == "Upgrade0")
					{
						currentUpgrade.gameObject.SetActive(true);
					}
					else
					{
						currentUpgrade.gameObject.SetActive(false);
					}
				}
				
				for(int i=0;i< upgradesCar6Trailer.transform.childCount;i++)
				{
					Transform currentUpgrade = upgradesCar6Trailer.transform.GetChild(i);
					
					if(currentUpgrade.name == "Upgrade1trailer")
					{
						currentUpgrade.gameObject.SetActive(true);
					}
					else
					{
						currentUpgrade.gameObject.SetActive(false);
					}
				}
			}
			
			////////////////////
			
			if(upgradeNumber == 3311)
			{
				
				for(int i=0;i< upgradesCar6Car.transform.childCount;i++)
				{
					Transform currentUpgrade = upgradesCar6Car.transform.GetChild(i);
					
					if(currentUpgrade.name == "Upgrade0")
					{
						currentUpgrade.gameObject.SetActive(true);
					}
					else
					{
						currentUpgrade.gameObject.SetActive(false);
					}
				}
				
				for(int i=0;i< upgradesCar6Trailer.transform.childCount;i++)
				{
					Transform currentUpgrade = upgradesCar6Trailer.transform.GetChild(i);
					
					if(currentUpgrade.name == "Upgrade2trailer")
					{
						currentUpgrade.gameObject.SetActive(true);
					}
					else
					{
						currentUpgrade.gameObject.SetActive(false);
					}
				}
			}
			
			////////////////////
			
			if(upgradeNumber == 3331)
			{
				
				for(int i=0;i< upgradesCar6Car.transform.childCount;i++)
				{
					Transform currentUpgrade = upgradesCar6Car.transform.GetChild(i);
					
					if(currentUpgrade.name == "Upgrade0")
					{
						currentUpgrade.gameObject.SetActive(true);
					}
					else
					{
						currentUpgrade.gameObject.SetActive(false);
					}
				}
				
				for(int i=0;i< upgradesCar6Trailer.transform.childCount;i++)
				{
					Transform currentUpgrade = upgradesCar6Trailer.transform.GetChild(i);
					
					if(currentUpgrade.name == "Upgrade3trailer")
					{
						currentUpgrade.gameObject.SetActive(true);
					}
					else
					{
						currentUpgrade.gameObject.SetActive(false);
					}
				}
			}
			
			////////////////////
			
			if(upgradeNumber == 3333)
			{
				
				for(int i=0;i< upgradesCar6Car.transform.childCount;i++)
				{
					Transform currentUpgrade = upgradesCar6Car.transform.GetChild(i);
					
					if(currentUpgrade.name == "Upgrade1")
					{
						currentUpgrade.gameObject.SetActive(true);
					}
					else
					{
						currentUpgrade.gameObject.SetActive(false);
					}
				}
				
				for(int i=0;i< upgradesCar6Trailer.transform.childCount;i++)
				{
					Transform currentUpgrade = upgradesCar6Trailer.transform.GetChild(i);
					
					// Upgrade4trailer appears only in this Car_6 branch; for Car_4 and Car_5 a
					// child with that name is hidden by every matching code.
					if(currentUpgrade.name == "Upgrade4trailer")
					{
						currentUpgrade.gameObject.SetActive(true);
					}
					else
					{
						currentUpgrade.gameObject.SetActive(false);
					}
				}
			}
		}
    }
}
