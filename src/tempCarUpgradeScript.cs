/*
 * Removes upgrade objects from the scene according to the chosen car and level. When the component
 * starts, it reads the car and level names held by ProjectReferences.GameManagerReference and, for
 * the matching pair, destroys scene objects looked up by name. Car_1 to Car_3 work only on objects
 * named Upgrade0 to Upgrade3. Car_4 to Car_6 also prune trailer variants, leaving one trailer name
 * out of each destroy list. The game manager's strings must already be set when Start runs, and
 * nothing is kept after that call.
 */
using UnityEngine;

public class tempCarUpgradeScript : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        // Car_1 removes higher-numbered upgrades on early levels. For Level_2, Upgrade2 and
        // Upgrade3 are destroyed while Upgrade0 and Upgrade1 are left alone.
        if (ProjectReferences.GameManagerReference.carToLoad == "Car_1")
        {
            if (ProjectReferences.GameManagerReference.levelToLoad == "Level_1")
            {
                // GameObject.Find searches only active objects and returns the first match by
                // name, so an inactive or duplicate-named upgrade is not removed here. Destroy
                // takes effect after the current update loop, not at once.
                Destroy(GameObject.Find("Upgrade1"));
                Destroy(GameObject.Find("Upgrade2"));
                Destroy(GameObject.Find("Upgrade3"));
            }
            if (ProjectReferences.GameManagerReference.levelToLoad == "Level_2")
            {
                Destroy(GameObject.Find("Upgrade2"));
                Destroy(GameObject.Find("Upgrade3"));
            }
            if (ProjectReferences.GameManagerReference.levelToLoad == "Level_3")
            {
                Destroy(GameObject.Find("Upgrade3"));
            }
            if (ProjectReferences.GameManagerReference.levelToLoad == "Level_4")
            {
                Destroy(GameObject.Find("Upgrade3"));
            }
            // In every car block, Level_0 is grouped with that car's final level, so for Level_0
            // the result depends only on carToLoad. Here only Upgrade0 goes.
            if (ProjectReferences.GameManagerReference.levelToLoad == "Level_5" || ProjectReferences.GameManagerReference.levelToLoad == "Level_0")
            {
              
           
                Destroy(GameObject.Find("Upgrade0"));
            }
        }
        // Car_2 keeps Upgrade0 on Level_6. Levels 7 to 9 share one outcome: Upgrade0 and Upgrade1
        // are destroyed, so Upgrade2 is kept. Level_10 and Level_0 destroy only Upgrade0.
        if (ProjectReferences.GameManagerReference.carToLoad == "Car_2")
        {
        
            if (ProjectReferences.GameManagerReference.levelToLoad == "Level_6")
            {
            
                Destroy(GameObject.Find("Upgrade1"));
                Destroy(GameObject.Find("Upgrade2"));
            
            }
            if (ProjectReferences.GameManagerReference.levelToLoad == "Level_7")
            {
            
                Destroy(GameObject.Find("Upgrade1"));
                Destroy(GameObject.Find("Upgrade0"));
            }
            if (ProjectReferences.GameManagerReference.levelToLoad == "Level_8")
            {
                Destroy(GameObject.Find("Upgrade1"));
                Destroy(GameObject.Find("Upgrade0"));
            }
            if (ProjectReferences.GameManagerReference.levelToLoad == "Level_9")
            {
                Destroy(GameObject.Find("Upgrade1"));
                Destroy(GameObject.Find("Upgrade0"));
            }
            if (ProjectReferences.GameManagerReference.levelToLoad == "Level_10" || ProjectReferences.GameManagerReference.levelToLoad == "Level_0")
            {
            
            
                Destroy(GameObject.Find("Upgrade0"));
            }
        }
        if (ProjectReferences.GameManagerReference.carToLoad == "Car_3")
        {
            // These fixed marker messages go to the Unity console whenever Car_3 is chosen, and
            // the second one only for Level_11.
            Debug.Log("MMMMMMMMMMMMMMMMMMMMMMMMMMMMM");
            if (ProjectReferences.GameManagerReference.levelToLoad == "Level_11")
            {
                Debug.Log("NNNNNNNNNNNNNNNNNNN");
                Destroy(GameObject.Find("Upgrade1"));
                Destroy(GameObject.Find("Upgrade2"));
            }
            // Levels 12 to 14 each destroy only Upgrade2, so Upgrade0 and Upgrade1 both stay.
            if (ProjectReferences.GameManagerReference.levelToLoad == "Level_12")
            {
                Destroy(GameObject.Find("Upgrade2"));
                
            }
            if (ProjectReferences.GameManagerReference.levelToLoad == "Level_13")
            {
                Destroy(GameObject.Find("Upgrade2"));
           
            
                
            }
            if (ProjectReferences.GameManagerReference.levelToLoad == "Level_14")
            {
                Destroy(GameObject.Find("Upgrade2"));
            
            }
            if (ProjectReferences.GameManagerReference.levelToLoad == "Level_15" || ProjectReferences.GameManagerReference.levelToLoad == "Level_0")
            {
             
              
            
                Destroy(GameObject.Find("Upgrade0"));
            }
        }
        // From Car_4 on, each level destroys one of Upgrade0 or Upgrade1 and all trailer upgrades
        // but one. For Car_4, the kept trailer is Upgrade0trailer on Level_16, Upgrade1trailer on
        // Level_17, Upgrade2trailer on Levels 18 and 19, and Upgrade3trailer on Level_20 and
        // Level_0. Upgrade1 is destroyed through Level_18, and Upgrade0 after that.
        if (ProjectReferences.GameManagerReference.carToLoad == "Car_4")
        {
        
            if (ProjectReferences.GameManagerReference.levelToLoad == "Level_16")
            {
           
            
                Destroy(GameObject.Find("Upgrade1"));
                Destroy(GameObject.Find("Upgrade1trailer"));
                Destroy(GameObject.Find("Upgrade2trailer"));
                Destroy(GameObject.Find("Upgrade3trailer"));
            
            }
            if (ProjectReferences.GameManagerReference.levelToLoad == "Level_17")
            {
                Destroy(GameObject.Find("Upgrade1"));
                Destroy(GameObject.Find("Upgrade0trailer"));
                Destroy(GameObject.Find("Upgrade2trailer"));
                Destroy(GameObject.Find("Upgrade3trailer"));
            }
            if (ProjectReferences.GameManagerReference.levelToLoad == "Level_18")
            {
                Destroy(GameObject.Find("Upgrade1"));
                Destroy(GameObject.Find("Upgrade0trailer"));
                Destroy(GameObject.Find("Upgrade1trailer"));
                Destroy(GameObject.Find("Upgrade3trailer"));
            }
            if (ProjectReferences.GameManagerReference.levelToLoad == "Level_19")
            {
                Destroy(GameObject.Find("Upgrade0"));
                Destroy(GameObject.Find("Upgrade0trailer"));
                Destroy(GameObject.Find("Upgrade1trailer"));
                Destroy(GameObject.Find("Upgrade3trailer"));
            }
            if (ProjectReferences.GameManagerReference.levelToLoad == "Level_20" || ProjectReferences.GameManagerReference.levelToLoad == "Level_0")
            {
               
               
            
                Destroy(GameObject.Find("Upgrade0"));
                Destroy(GameObject.Find("Upgrade0trailer"));
                Destroy(GameObject.Find("Upgrade1trailer"));
                Destroy(GameObject.Find("Upgrade2trailer"));
            }
        }
        // Car_5 follows the same pattern. The kept trailer is Upgrade0trailer on Level_21,
        // Upgrade1trailer on Levels 22 and 23, Upgrade2trailer on Level_24, and Upgrade3trailer on
        // Level_25 and Level_0. Upgrade0 is destroyed from Level_23 on, and Upgrade1 before that.
        if (ProjectReferences.GameManagerReference.carToLoad == "Car_5")
        {
            if (ProjectReferences.GameManagerReference.levelToLoad == "Level_21")
            {
                Destroy(GameObject.Find("Upgrade1"));
                Destroy(GameObject.Find("Upgrade1trailer"));
                Destroy(GameObject.Find("Upgrade2trailer"));
                Destroy(GameObject.Find("Upgrade3trailer"));
            }
            if (ProjectReferences.GameManagerReference.levelToLoad == "Level_22")
            {

                Destroy(GameObject.Find("Upgrade1"));
                Destroy(GameObject.Find("Upgrade0trailer"));
                Destroy(GameObject.Find("Upgrade2trailer"));
                Destroy(GameObject.Find("Upgrade3trailer"));
            }
            if (ProjectReferences.GameManagerReference.levelToLoad == "Level_23")
            {
                Destroy(GameObject.Find("Upgrade0"));
                Destroy(GameObject.Find("Upgrade0trailer"));
                Destroy(GameObject.Find("Upgrade2trailer"));
                Destroy(GameObject.Find("Upgrade3trailer"));
            }
            if (ProjectReferences.GameManagerReference.levelToLoad == "Level_24")
            {
                Destroy(GameObject.Find("Upgrade0"));
                Destroy(GameObject.Find("Upgrade1trailer"));
                Destroy(GameObject.Find("Upgrade0trailer"));
                Destroy(GameObject.Find("Upgrade3trailer"));
            }
            if (ProjectReferences.GameManagerReference.levelToLoad == "Level_25" || ProjectReferences.GameManagerReference.levelToLoad == "Level_0")
            {
                Destroy(GameObject.Find("Upgrade0"));
                Destroy(GameObject.Find("Upgrade1trailer"));
                Destroy(GameObject.Find("Upgrade2trailer"));
                Destroy(GameObject.Find("Upgrade0trailer"));

            }
        }
        // Car_6 has five trailer names, Upgrade0trailer to Upgrade4trailer, and each level
        // destroys four of them. Level_26 keeps Upgrade0trailer, Level_27 Upgrade1trailer,
        // Level_28 Upgrade2trailer, Level_29 Upgrade3trailer, and Level_30 or Level_0
        // Upgrade4trailer.
        if (ProjectReferences.GameManagerReference.carToLoad == "Car_6")
        {
            if (ProjectReferences.GameManagerReference.levelToLoad == "Level_26")
            {
                Destroy(GameObject.Find("Upgrade1"));
                Destroy(GameObject.Find("Upgrade1trailer"));
                Destroy(GameObject.Find("Upgrade2trailer"));
                Destroy(GameObject.Find("Upgrade3trailer"));
                Destroy(GameObject.Find("Upgrade4trailer"));
            }
            if (ProjectReferences.GameManagerReference.levelToLoad == "Level_27")
            {

                Destroy(GameObject.Find("Upgrade1"));
                Destroy(GameObject.Find("Upgrade0trailer"));
                Destroy(GameObject.Find("Upgrade2trailer"));
                Destroy(GameObject.Find("Upgrade3trailer"));
                Destroy(GameObject.Find("Upgrade4trailer"));
            }
            if (ProjectReferences.GameManagerReference.levelToLoad == "Level_28")
            {
                Destroy(GameObject.Find("Upgrade1"));
                Destroy(GameObject.Find("Upgrade1trailer"));
                Destroy(GameObject.Find("Upgrade0trailer"));
                Destroy(GameObject.Find("Upgrade3trailer"));
                Destroy(GameObject.Find("Upgrade4trailer"));
            }
            if (ProjectReferences.GameManagerReference.levelToLoad == "Level_29")
            {
                Destroy(GameObject.Find("Upgrade1"));
                Destroy(GameObject.Find("Upgrade1trailer"));
                Destroy(GameObject.Find("Upgrade2trailer"));
                Destroy(GameObject.Find("Upgrade0trailer"));
                Destroy(GameObject.Find("Upgrade4trailer"));
            }
            // This is the only Car_6 branch that destroys Upgrade0 instead of Upgrade1, matching
            // the final-level branches of the other cars.
            if (ProjectReferences.GameManagerReference.levelToLoad == "Level_30" || ProjectReferences.GameManagerReference.levelToLoad == "Level_0")
            {
                Destroy(GameObject.Find("Upgrade0"));
                Destroy(GameObject.Find("Upgrade1trailer"));
                Destroy(GameObject.Find("Upgrade2trailer"));
                Destroy(GameObject.Find("Upgrade3trailer"));
                Destroy(GameObject.Find("Upgrade0trailer"));

            }
        }


        
    }

    // Update is called once per frame
    void Update()
    {

    }
}
