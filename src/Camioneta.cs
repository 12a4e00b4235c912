/*
 * Adds brake and reverse light textures to the base car. Start hands the inspector tuning fields
 * to Car's setup methods. Each Update runs the base driving logic first, then swaps the texture on
 * every child of the StopLights object according to isBraking and the input manager's
 * forwardDirection. Two flags remember what is shown, so textures are loaded only when a state
 * changes.
 */
using UnityEngine;

public class Camioneta : Car
{
    public float _maxPower; 
	public float _brakepower;
    public float _maxWheelRotation;
    public float _centerOfMassAdjustment;
    public float _distance; //pt tastatura
    public float _reverseDistance;
    public float _height;
    public float _reverseHeight;
    public float _damping;

    /// <summary>
    /// Shown-state flags; each branch below fires only when its flag disagrees with the current
    /// input.
    /// </summary>
    bool brakeLightsOn;
    bool reversLightsOn;
    GameObject stopLightsRef;

    // Use this for initialization
    void Start () {
        stopLightsRef = GameObject.Find("StopLights");
        SetProperties(this._maxPower, this._brakepower, this._maxWheelRotation, this._centerOfMassAdjustment);
        SetCameraProperties(this._distance, this._height, this._damping, this._reverseDistance, this._reverseHeight);
    }

    public override void Update()
    {
        // The base runs first, so isBraking and, on PC, forwardDirection already reflect this
        // frame's input.
        base.Update();
        this.ShowBrakeLights(isBraking);
    }

    void ShowBrakeLights(bool isBraking) {
        // Any exception, such as the one raised when Find returned null for StopLights, is
        // discarded, and the rest of that frame's light update is skipped.
        try {
            //STOP LIGHTS - PANELURILE DE LA STOP
            if (isBraking && !brakeLightsOn) {
                for (int i = 0; i < stopLightsRef.transform.childCount; i++) {
                    stopLightsRef.transform.GetChild(i).renderer.material.mainTexture = Resources.Load("StopLights/STOP_Brake") as Texture2D;
                    brakeLightsOn = true;
                }
            }
            if (!isBraking && brakeLightsOn) {
                for (int i = 0; i < stopLightsRef.transform.childCount; i++) {
                    if (reversLightsOn) {
                        // On brake release, if the reverse lights are still on, the panels get the
                        // reverse texture back instead of going off.
                        stopLightsRef.transform.GetChild(i).renderer.material.mainTexture = Resources.Load("StopLights/STOP_Back") as Texture2D;
                    }
                    else {
                        stopLightsRef.transform.GetChild(i).renderer.material.mainTexture = Resources.Load("StopLights/STOP_Off") as Texture2D;
                    }
                    brakeLightsOn = false;
                }
            }

            //REVERS LIGHTS - CAND MERGI MASINA IN SPATE
            if (!ProjectReferences.InputManagerReference.forwardDirection && !reversLightsOn) {
                // This section runs after the brake section, so entering reverse in the same frame
                // leaves the reverse texture showing.
                for (int i = 0; i < stopLightsRef.transform.childCount; i++) {
                    stopLightsRef.transform.GetChild(i).renderer.material.mainTexture = Resources.Load("StopLights/STOP_Back") as Texture2D;
                    reversLightsOn = true;
                }
            } else if (ProjectReferences.InputManagerReference.forwardDirection && reversLightsOn) {
                for (int i = 0; i < stopLightsRef.transform.childCount; i++) {
                    stopLightsRef.transform.GetChild(i).renderer.material.mainTexture = Resources.Load("StopLights/STOP_Off") as Texture2D;
                    reversLightsOn = false;
                }
            }

        } catch {
        }
    }
}
