/*
 * Runs the end of one parking stage in a level. Update polls the shared
 * ProjectReferences.parkingComplete flag; when it is set, it removes CheckParking, turns the
 * camera to LevelCargo, spawns DemoAnimation in front of the camera and tells the car it has
 * parked. AnimationComplete shows cargo on the car unless this is stage 2, clears the stage's
 * arrows, advances the parking number and destroys this object. The LevelManager is always read
 * from this object's great-grandparent.
 */
using UnityEngine;

public class SimpleParkingGame : MonoBehaviour {

    /// <summary>
    /// Cargo found by TurnToCargo; MakeCargoDissapear and ReturnToTarget do nothing while it is
    /// null.
    /// </summary>
    private GameObject objToPick;

    void Start() {
	    Debug.Log("START SIMPLE PARKING GAME");
    }
	
	void Update() {

        // The static flag is reset right after StartAnimation, so each time it is set the sequence
        // starts once.
        if (ProjectReferences.parkingComplete)
        {
            Destroy(gameObject.GetComponent<CheckParking>());

            StartAnimation();
            ProjectReferences.parkingComplete = false;
        }
    }


    public void StartAnimation()
    {
        TurnToCargo();

        GameObject demoAnimation = (GameObject)Instantiate(Resources.Load("DemoAnimation"));
        demoAnimation.transform.parent = ProjectReferences.MainCameraRef.transform;
        demoAnimation.transform.localEulerAngles = new Vector3(0, 0, 0);
        // Parented to the camera with zero local rotation, 5 units ahead on its local z axis, so
        // it follows camera moves.
        demoAnimation.transform.localPosition = new Vector3(0, 0, 5);

        // The prefab must carry a DemoAnimationComplete component, which is given this object as
        // objToDestroy.
        demoAnimation.GetComponent<DemoAnimationComplete>().objToDestroy = this.gameObject;


        // Car_4 to Car_6 keep their Car component on the Truck child; other cars have it on the
        // root object.
        if (ProjectReferences.currentLoadedCar.name == "Car_4" || ProjectReferences.currentLoadedCar.name == "Car_5" || ProjectReferences.currentLoadedCar.name == "Car_6")
        {
            ProjectReferences.currentLoadedCar.transform.FindChild("Truck").GetComponent<Car>().Parked();
        }
        else
        {
            ProjectReferences.currentLoadedCar.GetComponent<Car>().Parked();
        }
    }

    public void MakeCargoDissapear()
    {
        if (objToPick)
        {

            // Objects whose name contains 2 skip the effect, so their cargo stays and the camera
            // is not sent back.
            if (!this.gameObject.name.Contains("2"))
            {

                Debug.Log("make cargo dissapear");

                ProjectReferences.SoundManagerRef.AddFxSound("Puff", 1.0f);

                GameObject smoke1 = (GameObject)Instantiate(Resources.Load("Smoke/Smoke_" + ProjectReferences.GameManagerReference.carToLoad));
                smoke1.transform.position = objToPick.transform.position;
                Destroy(smoke1, 1.0f);

                // Cargo goes after 0.1 s and the smoke after 1 s, so the smoke outlives the cargo
                // at the same spot.
                Destroy(objToPick, 0.1f);

                ReturnToTarget();
            }
        }
    }

    public void TurnToCargo()
    {
        // Stage number 2 fades all sound out over 2 s here, and AnimationComplete skips showing
        // cargo on the car for it.
        if(this.gameObject.transform.parent.parent.parent.GetComponent<LevelManager>().currentParkingNumber == 2)
        {
            Debug.Log("ULTIMA PARCARE");
            ProjectReferences.SoundManagerRef.fadeOutTime = 2.0f;
            ProjectReferences.SoundManagerRef.StopSoundsWithFade();
        }
        
        objToPick = GameObject.Find("LevelCargo");

        if (objToPick)
        {
            ProjectReferences.CameraManagerReference.ChangeCameraTarget(objToPick.transform);
        }
    }
    
    public void ReturnToTarget()
    {
        if (objToPick)
        {
            ProjectReferences.CameraManagerReference.ReturnToOriginalTarget();
        }
    }

    public void AnimationComplete()
    {
        if (this.gameObject.transform.parent.parent.parent.GetComponent<LevelManager>().currentParkingNumber != 2)
        {
            ShowCargoOnCar();
        }

        Debug.Log("END SIMPLE PARKING GAME" + this.gameObject.transform.parent.parent.parent);
        
        // The Arrows name uses currentParkingNumber before UpdateParkingNumber changes it, so this
        // line must stay ahead of that call.
        Destroy(GameObject.Find("Arrows_" + this.gameObject.transform.parent.parent.parent.GetComponent<LevelManager>().currentParkingNumber));
        ProjectReferences.currentLoadedCar.GetComponentInChildren<Car>().ParkingComplete();
        this.gameObject.transform.parent.parent.parent.GetComponent<LevelManager>().UpdateParkingNumber();
        Destroy(this.gameObject);
    }

    void ShowCargoOnCar()
    {
        Debug.Log("show cargo on car");

        Transform cargoParent = GameObject.Find("Cargo").transform;
        
        for (int i = 0; i < cargoParent.childCount; i++)
        {
            Debug.Log("SHOW ON CAR:" + cargoParent.GetChild(i).name+"Level: "+ProjectReferences.GameManagerReference.levelToLoad);
            
            // Only the first Cargo child whose name contains levelToLoad is shown, with its sound
            // and smoke; if none match, nothing is shown or played.
            if(cargoParent.GetChild(i).name.Contains(ProjectReferences.GameManagerReference.levelToLoad))
            {
                cargoParent.GetChild(i).gameObject.SetActive(true);

                ProjectReferences.SoundManagerRef.AddFxSound("Puff", 1.0f);
                
                GameObject smoke1 = (GameObject)Instantiate(Resources.Load("Smoke/Smoke_"+ProjectReferences.GameManagerReference.carToLoad));
                smoke1.transform.position = GameObject.Find("SmokePosition").transform.position;                
                smoke1.transform.rotation = GameObject.Find("SmokePosition").transform.rotation;                
                
                Destroy(smoke1, 3.0f);
                break;
            }
        }
    }


}
