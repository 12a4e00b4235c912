/*
 * Switches the sound-effects state from a clickable button and keeps its textures in step. Each
 * frame, when ClickManager reports a clicked object with this object's name, it calls
 * SoundManager.SetFXState, reads SoundManager.fxOn and copies the On or Off texture set into the
 * ChangeButtonState component on the same object. Start does that copy once, so the button matches
 * the current state from the first frame.
 */
using UnityEngine;

public class SoundButtonFxScript : MonoBehaviour {

    public Texture2D normalTextureOn;
    public Texture2D hoverTextureOn;
    public Texture2D clickTextureOn;
    public Texture2D normalTextureOff;
    public Texture2D hoverTextureOff;
    public Texture2D clickTextureOff;

    // Use this for initialization
    void Start () {
        ChangeAspect();
    }
    
    // Update is called once per frame
    void Update () {

        if (ProjectReferences.ClickManagerRef.GetClickedObjName() == this.gameObject.name)
        {
            SoundManager.SetFXState();
            ChangeAspect();
        }
    }

    void ChangeAspect()
    {

        if (SoundManager.fxOn)
        {
            gameObject.GetComponent<ChangeButtonState>().clickTexture = clickTextureOn;
            gameObject.GetComponent<ChangeButtonState>().hoverTexture = hoverTextureOn;
            gameObject.GetComponent<ChangeButtonState>().normalTexture = normalTextureOn;
        }
        else
        {
            gameObject.GetComponent<ChangeButtonState>().clickTexture = clickTextureOff;
            gameObject.GetComponent<ChangeButtonState>().hoverTexture = hoverTextureOff;
            gameObject.GetComponent<ChangeButtonState>().normalTexture = normalTextureOff;
        }

    }
}
