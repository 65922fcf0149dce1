/*
 * Shows a panel of picture buttons and a caption while a collider is inside this object's trigger,
 * and hides the panel once the collider leaves. The trigger callbacks only flip buttonOn. OnGUI
 * reads that flag on every GUI pass and turns button clicks into a choice of which of two texture
 * windows to draw.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class DoorLatchViewer : MonoBehaviour
{
    public GUISkin mySkin;
    public Texture2D picture1;
    public Texture2D picture2;
    public GUIStyle customButton;
    public GUIStyle customBox;
    public Texture2D videoTexture1;
    public Texture2D videoTexture2;
    /// <summary>
    /// While this is false, OnGUI draws nothing, but windowOn2 and windowOn3 keep their values, so
    /// a window left open reappears when a collider enters again.
    /// </summary>
    private bool buttonOn;
    private bool windowOn1;
    private bool windowOn2;
    private bool windowOn3;
    private Rect windowRect1;
    private Rect windowRect2;
    private Rect windowRect3;

    public DoorLatchViewer()
    {
        this.windowRect1 = new Rect(20, 200, 620, 470);
        this.windowRect2 = new Rect(500, 190, 595, 415);
        this.windowRect3 = new Rect(500, 250, 595, 415);
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        // Any collider sets it, because the argument is not inspected.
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
            if (GUI.Button(new Rect(500, 10, 300, 150), this.picture1, this.customButton))
            {
                this.windowOn2 = false;
                this.windowOn3 = false;
            }
            if (GUI.Button(new Rect(500, 165, 500, 50), "Don José Nieto Velázquez a la main sur un loquet de porte"))
            {
                this.windowOn2 = false;
                this.windowOn3 = true;
            }
            // This is a 25-pixel strip from y 205 to 230, which overlaps the caption button above
            // it, since that button ends at y 215.
            if (GUI.Button(new Rect(500, 205, 500, 25), string.Empty))
            {
                this.windowOn2 = true;
                this.windowOn3 = false;
            }
            GUI.Button(new Rect(700, 10, 300, 150), this.picture2, this.customBox);
            if (this.windowOn2)
                this.windowRect2 = GUI.Window(0, this.windowRect2, this.WindowFunction, this.videoTexture1);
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
