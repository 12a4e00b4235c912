/*
 * Drives a vehicle through its two front wheel colliders. A subclass passes its tuning to
 * SetProperties and SetCameraProperties. Update then reads PC keys or mobile UI values through
 * ProjectReferences and turns them into steer angle, motor torque and brake torque, and it sets
 * engine volume and pitch from front-left rpm. A pause brakes the car. Parked holds the wheels
 * until ParkingComplete. Damage at or below zero loads a failure screen and disables the
 * component.
 */
using UnityEngine;

public class Car : MonoBehaviour    //aceasta clasa trebuie mostenita de masinile specialie (excavator, roaba, taxi etc.); ea se comporta ca un rigidbody obisnuit
{
    public WheelCollider frontLeft;      //acestea sunt cele 2 roti fizice, NU GameObjects
    public WheelCollider frontRight;

    public float steerSpeedOnPC;
    public float damage;
    private float maxPower;
    private float brakePower;
    private float maxDrivingWheelRotation;
    private float turnAngle;
    protected bool isBraking;
    /// <summary>
    /// While true, Update skips every drive and steer call, so the hold torque set by Parked stays.
    /// </summary>
    private bool parked;

    #region PROPERTIES
    /// <summary>
    /// Call before driving starts. Damage starts at 100. The centre of mass moves only on Y, and
    /// the correction is added to the current value, so calling this twice shifts it twice.
    /// </summary>
    public void SetProperties(float _maxPower, float _brakepower, float _maxDrivingWheelRotation, float centerOfMassYCorrection) {
        this.damage = 100.0f;
        this.brakePower = _brakepower;
        this.maxPower = _maxPower;
        this.maxDrivingWheelRotation = _maxDrivingWheelRotation;
        this.rigidbody.centerOfMass = new Vector3(this.rigidbody.centerOfMass.x, this.rigidbody.centerOfMass.y + centerOfMassYCorrection, this.rigidbody.centerOfMass.z);
        this.frontLeft.motorTorque = 0;
        this.frontRight.motorTorque = 0;
    }

    /// <summary>
    /// Once a PlayerPrefs key named after the loaded car plus "Camera" exists, settings load from
    /// the save. Otherwise the passed values are used and saved, so the next load of that car takes
    /// the saved branch.
    /// </summary>
    public void SetCameraProperties(float distance, float height, float damping, float reverseDistance, float reverseHeight) {

        string carName = ProjectReferences.GameManagerReference.carToLoad;

        //atribui camerei urmarirea
        ProjectReferences.CameraManagerReference.target = this.gameObject.transform;
        ProjectReferences.CameraManagerReference.watchPointForward = this.gameObject.transform.FindChild("FrontCameraPoint");
        ProjectReferences.CameraManagerReference.rayCastOrigin = this.gameObject.transform.FindChild("RayCastOrigin");

        //roteste camera in spatele masinii fix cand porneste scena

        //pozitie custom salvata in PlayerPrefs
        if (PlayerPrefs.HasKey(carName + "Camera")) {
            // The array is read as height, distance, forward Y rotation, reverse height, reverse
            // distance and reverse Y rotation. This is the same order as the values passed to
            // SaveCarCamera below.
            float[] carCamera = ProjectReferences.SaveManagerRef.GetCarCamera(carName);

            ProjectReferences.CameraManagerReference.height = carCamera[0];
            ProjectReferences.CameraManagerReference.distance = carCamera[1];
            ProjectReferences.CameraManagerReference.rotation = new Vector3(0.0f, carCamera[2], 0.0f);

            ProjectReferences.CameraManagerReference.reverseHeight = carCamera[3];
            ProjectReferences.CameraManagerReference.reverseDistance = carCamera[4];
            ProjectReferences.CameraManagerReference.rotationReverse = new Vector3(0.0f, carCamera[5], 0.0f);
        }
        else {
            ProjectReferences.CameraManagerReference.height = height;
            ProjectReferences.CameraManagerReference.distance = distance;
            ProjectReferences.CameraManagerReference.rotation = new Vector3(0.0f, 0.0f, 1.0f);           //aici incepe scena cu camera
            ProjectReferences.CameraManagerReference.reverseHeight = reverseHeight;
            ProjectReferences.CameraManagerReference.reverseDistance = reverseDistance;
            ProjectReferences.CameraManagerReference.rotationReverse = new Vector3(0.0f, 0.0f, 1.0f);  //nu mia amia sa pozitionez camera cand merge cu spatele

            ProjectReferences.SaveManagerRef.SaveCarCamera(carName, height, distance, 0.0f, reverseHeight, reverseDistance, 0.0f);
        }

        ProjectReferences.CameraManagerReference.damping = damping;

    }
    #endregion

    public virtual void Update() {
        if (ProjectReferences.SoundManagerRef.engineAudioSource && SoundManager.fxOn) { //sunetul motorului
            // Both values grow with front-left rpm in either direction. At rpm 200, volume is 0.5
            // + 0.435 ≈ 0.93 and pitch is 0.9 + 0.348 ≈ 1.25. At rest they stay at 0.5 and 0.9.
            ProjectReferences.SoundManagerRef.engineAudioSource.volume = 0.5f + Mathf.Abs(0.0021739130f * this.frontLeft.rpm);
            ProjectReferences.SoundManagerRef.engineAudioSource.pitch = 0.9f + Mathf.Abs(0.0017391305f * this.frontLeft.rpm);
        }

        // A pause only sets brake torque; motor torque and steer angle keep their last values.
        if (TimeManager.isPause) {
            this.Brake();
        }
        else {
            if (damage > 0) {
                if (!this.parked) {
                    if (ProjectReferences.GameManagerReference.isPc) {
                        // DriveOnPC sets turnAngle before TurnTruckOnWin eases toward it in the
                        // same frame.
                        this.DriveOnPC();
                        this.TurnTruckOnWin();
                    } else {
                        this.TurnTruckOnMobile();
                        if (ProjectReferences.InputManagerReference.brakePressed) {
                            this.Brake();
                        } else {
                            isBraking = false;
                            this.AccelerateOnMobile();
                        }
                    }
                }
            }
            else {
                // Disabling the component stops later Updates, so the failure screen is
                // instantiated only once.
                ProjectReferences.reason = "Car was too damaged";
                GameObject tempBlack = Instantiate(Resources.Load("Loading/BlackForGame")) as GameObject;
                tempBlack.GetComponent<BackForGame>().CustomConstructorBackForGame("MissionFailed");
                this.enabled = false;
            }
        }
    }

    /// <summary>
    /// The hold is a fixed 100 rather than brakePower. It lasts until ParkingComplete, unless a
    /// pause calls Brake meanwhile.
    /// </summary>
    public void Parked() {
        this.parked = true;
        this.frontLeft.brakeTorque = 100;
        this.frontRight.brakeTorque = 100;
    }
    public void ParkingComplete() {
        this.parked = false;
        this.frontLeft.brakeTorque = 0;
        this.frontRight.brakeTorque = 0;
    }

    #region WHEELS
    /// <summary>
    /// Space wins over the arrows: it brakes and skips the throttle, but steering below still
    /// follows the arrows. Reverse gets half of maxPower. forwardDirection changes only while an
    /// arrow is held.
    /// </summary>
    private void DriveOnPC() {
        /* ACCELERATION */
        if (Input.GetKey(KeyCode.Space)) {
            this.Brake();
        } else {
            isBraking = false;

            if (ProjectReferences.InputManagerReference.upArrowPressed) {
                ProjectReferences.InputManagerReference.forwardDirection = true;
                this.AccelerateOnWin(this.maxPower);
            } else if (ProjectReferences.InputManagerReference.downArrowPressed) {
                ProjectReferences.InputManagerReference.forwardDirection = false;
                this.AccelerateOnWin(-this.maxPower/2.0f);
            } else {
                this.AccelerateOnWin(0);
            }
        }

        /* STEERING */
        if (ProjectReferences.InputManagerReference.leftArrowPressed) {
            this.turnAngle = -this.maxDrivingWheelRotation;
        } else if (ProjectReferences.InputManagerReference.rightArrowPressed) {
            this.turnAngle = this.maxDrivingWheelRotation;
        } else {
            this.turnAngle = 0.0f;
        }

    }

    /// <summary>
    /// The brake test uses the torque sign left by the previous call, because the new torque is
    /// written afterwards. Example: the car rolls forward at rpm 300 and down is pressed. This
    /// frame sets no brake and a negative torque. From the next frame on, torque &lt; 0 and rpm
    /// &gt; 10 apply brakePower until rpm drops to 10 or less. The ±10 band keeps the brake off
    /// near standstill.
    /// </summary>
    private void AccelerateOnWin(float speed) {
        /* ACCELERATE */
        if ((this.frontLeft.motorTorque > 0) && (this.frontLeft.rpm < -10)) {
            //In cazul in care se schimba directia de deplasare, masina trebuie sa treaca prin "pct neutru" pt a putea merge in fata/spate  
            //daca merge in fata si se apasa sageata spate, aceasta franeaza pana cand apare o rotatie spre spate
            frontLeft.brakeTorque = brakePower;
            frontRight.brakeTorque = brakePower;
        } else if ((this.frontLeft.motorTorque < 0) && (this.frontLeft.rpm > 10)) {
            //daca merge in spate si se apasa sageata fata, aceasta franeaza pana cand apare o rotatie spre fata
            frontLeft.brakeTorque = brakePower;
            frontRight.brakeTorque = brakePower;
        } else {
            frontLeft.brakeTorque = 0;
            frontRight.brakeTorque = 0;
        }

        // The multiplier runs from 2 with straight wheels to 3 at full lock. For example, maxPower
        // 500 at half lock gives 500 × 2.5 = 1250. maxDrivingWheelRotation must be nonzero here.
        frontLeft.motorTorque = speed * (2 + Mathf.Abs(this.frontLeft.steerAngle / maxDrivingWheelRotation));  //cand nu apas sageata de stanga/dreapta, se duce viteza din plin
        frontRight.motorTorque = speed * (2 + Mathf.Abs(this.frontLeft.steerAngle / maxDrivingWheelRotation));
    }

    /// <summary>
    /// Brakes are released first. The sign comes from forwardDirection and the size from the UI
    /// percent, so 50 percent of maxPower 400 gives speed 200.
    /// </summary>
    private void AccelerateOnMobile() {

        frontLeft.brakeTorque = 0;
        frontRight.brakeTorque = 0;

        float speed;
        if (ProjectReferences.InputManagerReference.forwardDirection) {
            speed = ProjectReferences.UIManagerReference.accelerationPercent * this.maxPower / 100.0f;
        } else {
            speed = -ProjectReferences.UIManagerReference.accelerationPercent * this.maxPower / 100.0f;
        }

        // When the previous torque and the wheel spin disagree by more than 10 rpm, torque is only
        // doubled. Otherwise a steering boost of |percent| / 50 is added, so a steer percent of
        // 100 turns speed 200 into 800.
        if ((this.frontLeft.motorTorque > 0) && (this.frontLeft.rpm < -10)) {
            frontLeft.motorTorque = speed *2;
            frontRight.motorTorque = speed *2;
        } else if ((this.frontLeft.motorTorque < 0) && (this.frontLeft.rpm > 10)) {
            frontLeft.motorTorque = speed *2;
            frontRight.motorTorque = speed *2;
        } else {
            frontLeft.motorTorque = speed * (2 + Mathf.Abs(ProjectReferences.UIManagerReference.steerWheelRotationPercent / 50.0f)); //cand nu apas sageata de stanga/dreapta, se duce viteza din plin
            frontRight.motorTorque = speed * (2 + Mathf.Abs(ProjectReferences.UIManagerReference.steerWheelRotationPercent / 50.0f));
        }
    }

	//onPC
    private void TurnTruckOnWin() {
        // Mathf.Lerp clamps its factor to 0..1. With steerSpeedOnPC 5 and a 0.02 s frame, the
        // angle covers 10 percent of the remaining gap; a factor of 1 or more snaps straight to
        // turnAngle.
        float angle = Mathf.Lerp(this.frontLeft.steerAngle, this.turnAngle, this.steerSpeedOnPC * Time.deltaTime);
        this.frontLeft.steerAngle = angle;
        this.frontRight.steerAngle = angle;
    }

	//onPhone
    private void TurnTruckOnMobile() {
        // The UI percent maps directly to an angle with no easing: 50 percent with a maximum of 30
        // gives 15, and a negative percent steers the other way.
        float angle = ProjectReferences.UIManagerReference.steerWheelRotationPercent * this.maxDrivingWheelRotation / 100.0f;
        this.frontLeft.steerAngle = angle;
        this.frontRight.steerAngle = angle;
    }

    /// <summary>
    /// Only the flag and brake torque change; motor torque keeps its last value.
    /// </summary>
    private void Brake() {
        this.isBraking = true;
        frontLeft.brakeTorque = brakePower;
        frontRight.brakeTorque = brakePower;
    }
    #endregion

    void OnDestroy()
    {
    }
}
