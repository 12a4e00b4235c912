/*
 * Swaps a button's texture every frame from the click manager's state. It shows the click texture
 * while hovered and pressed, the hover texture while only hovered, and the normal texture
 * otherwise.
 */
using UnityEngine;

public class ChangeButtonState : MonoBehaviour {

    public Texture2D normalTexture;
    public Texture2D hoverTexture;
    public Texture2D clickTexture;

    void Start () {
	}

    void Update () {
        // Matching is by object name, so all objects sharing the hovered name react. Each branch
        // assigns only when the texture differs.
        if (ProjectReferences.ClickManagerRef.GetHoverObjectName() == this.gameObject.name) {
            if (ProjectReferences.ClickManagerRef.ButtonPressed()) {
                if (this.gameObject.renderer.material.mainTexture != clickTexture) {
                    this.gameObject.renderer.material.mainTexture = clickTexture;
                }
            } else {
                if (this.gameObject.renderer.material.mainTexture != hoverTexture) {
                    this.gameObject.renderer.material.mainTexture = hoverTexture;
                }
            }
        } else {
            if (this.gameObject.renderer.material.mainTexture != normalTexture) {
                this.gameObject.renderer.material.mainTexture = normalTexture;
            }
        }
	}
}
