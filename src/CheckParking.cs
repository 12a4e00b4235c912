/*
 * Judges a parking spot. Trigger events from an object named CarBody mark the spot occupied. Each
 * Update then asks every child with an OnTriggerEventsHandler for its result. The spot's Graphic
 * material turns green when all results are empty and white otherwise.
 */
using UnityEngine;

public class CheckParking : MonoBehaviour {

    private bool tirParcat;
    private bool parcareCorecta;

    private Material parkingTexture;

	// Use this for initialization
	void Start () {
        tirParcat = false;
        this.parkingTexture = this.gameObject.transform.FindChild("Graphic").renderer.material;
        // Start resets the shared flag; Update below only ever sets it to true.
        ProjectReferences.parkingComplete = false;
	}
	
	// Update is called once per frame
	void Update () {
        if (tirParcat) {
            parcareCorecta = true;
            for (int i=0; i<transform.childCount; i++) {
                if (transform.GetChild(i).GetComponent<OnTriggerEventsHandler>()) {
                    if (transform.GetChild(i).GetComponent<OnTriggerEventsHandler>().GetResult() != string.Empty) {
                        parcareCorecta = false;
                    }
                }
            }

            if (parcareCorecta) {
                Debug.Log ("PARCARE CORECTA");
                this.TurnGreen();
                // A correct park in Level_0 turns the spot green but does not set parkingComplete.
                if (ProjectReferences.currentLoadedLevel != "Level_0") {
                    ProjectReferences.parkingComplete = true;
                }
            } else {
                this.TurnWhite();
            }
        } else {
            this.TurnWhite();
        }
	}

    /// <summary>
    /// The colour helpers replace only r, g and b and keep the material's existing alpha.
    /// </summary>
    private void TurnRed() {
        Color tempColor = this.parkingTexture.color;
        tempColor.r = 1.0f;
        tempColor.g = 0.0f;
        tempColor.b = 0.0f;
        this.parkingTexture.color = tempColor;
    }

    private void TurnGreen() {
        Color tempColor = this.parkingTexture.color;
        tempColor.r = 0.0f;
        tempColor.g = 1.0f;
        tempColor.b = 0.0f;
        this.parkingTexture.color = tempColor;
    }
    private void TurnWhite() {
        Color tempColor = this.parkingTexture.color;
        tempColor.r = 1.0f;
        tempColor.g = 1.0f;
        tempColor.b = 1.0f;
        this.parkingTexture.color = tempColor;
    }

    void OnTriggerEnter(Collider other) {
        // Matching is by collider name only, and any CarBody exit clears the flag.
        if (other.name == "CarBody") {
            this.tirParcat = true;
        }
    }
    void OnTriggerExit(Collider other) {
        if (other.name == "CarBody") {
            this.tirParcat = false;
        }
    }
    void OnTriggerStay(Collider other) {

    }
}
