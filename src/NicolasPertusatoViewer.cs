/*
 * Shows a panel with two pictures, a caption and a thin strip while the cursor is over this
 * object's collider. buttonOn, set by the mouse callbacks, gates all drawing in OnGUI. The clicks
 * in OnGUI set windowOn2 or windowOn3, and the matching texture window is then drawn in the same
 * pass.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class NicolasPertusatoViewer : MonoBehaviour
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

    public NicolasPertusatoViewer()
    {
        this.windowRect1 = new Rect(20, 200, 620, 470);
        this.windowRect2 = new Rect(500, 190, 595, 415);
        this.windowRect3 = new Rect(500, 250, 595, 415);
    }

    public virtual void OnMouseOver()
    {
        // Called on each frame while the object is hovered, so this keeps the flag true.
        this.buttonOn = true;
    }

    public virtual void OnMouseExit()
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
            if (GUI.Button(new Rect(500, 165, 500, 50), "Nicolas Pertusato"))
            {
                this.windowOn2 = false;
                this.windowOn3 = true;
            }
            // This strip spans y 205 to 210, inside the caption button's range of 165 to 215.
            if (GUI.Button(new Rect(500, 205, 500, 5), string.Empty))
            {
                this.windowOn2 = true;
                this.windowOn3 = false;
            }
            // Only displays picture2 in the customBox style, because its click result is ignored.
            GUI.Button(new Rect(700, 10, 300, 150), this.picture2, this.customBox);
            if (this.windowOn2)
                this.windowRect2 = GUI.Window(0, this.windowRect2, this.WindowFunction, this.videoTexture1);
            // Uses windowRect3, whose top at y 250 is 60 pixels below the top of windowRect2.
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
