/*
 * Presents a panel of two pictures, a caption and an unlabeled strip while any collider is inside
 * this object's trigger. Entering and leaving the trigger toggle buttonOn. OnGUI checks that flag
 * each GUI pass, applies mySkin, and turns clicks into which of two texture windows to draw.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class MirrorOffCenterViewer : MonoBehaviour
{
    public GUISkin mySkin;
    public Texture2D picture1;
    public Texture2D picture2;
    public GUIStyle customButton;
    public GUIStyle customBox;
    public Texture2D videoTexture1;
    public Texture2D videoTexture2;
    private bool buttonOn;
    private bool windowOn1;
    private bool windowOn2;
    private bool windowOn3;
    private Rect windowRect1;
    private Rect windowRect2;
    private Rect windowRect3;

    public MirrorOffCenterViewer()
    {
        this.windowRect1 = new Rect(20, 200, 620, 470);
        this.windowRect2 = new Rect(500, 190, 595, 415);
        this.windowRect3 = new Rect(500, 250, 595, 415);
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        // Any collider entering sets this, regardless of which one it is.
        this.buttonOn = true;
    }

    public virtual void OnTriggerExit(Collider other)
    {
        this.buttonOn = false;
    }

    public virtual void OnGUI()
    {
        GUI.skin = this.mySkin;
        if (this.buttonOn)
        {
            // Clicking the left picture resets both window flags.
            if (GUI.Button(new Rect(500, 10, 300, 150), this.picture1, this.customButton))
            {
                this.windowOn2 = false;
                this.windowOn3 = false;
            }
            if (GUI.Button(new Rect(500, 165, 500, 50), "Le Miroir n'est pas au centre du tableau"))
            {
                this.windowOn2 = false;
                this.windowOn3 = true;
            }
            // This is a 25-pixel-high unlabeled strip at y 205 to 230. Clicking it switches to the
            // videoTexture1 window.
            if (GUI.Button(new Rect(500, 205, 500, 25), string.Empty))
            {
                this.windowOn2 = true;
                this.windowOn3 = false;
            }
            GUI.Button(new Rect(700, 10, 300, 150), this.picture2, this.customBox);
            if (this.windowOn2)
                this.windowRect2 = GUI.Window(0, this.windowRect2, this.WindowFunction, this.videoTexture1);
            // The rect is stored back so the window's position carries over between GUI passes.
            if (this.windowOn3)
                this.windowRect3 = GUI.Window(0, this.windowRect3, this.WindowFunction, this.videoTexture2);
        }
    }

    public virtual void WindowFunction(int windowID)
    {
    }

    public virtual void Main()
    {
    }
}
