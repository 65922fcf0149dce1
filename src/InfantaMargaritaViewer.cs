/*
 * Shows a panel of two pictures, a caption and a thin strip while the mouse cursor is over this
 * object's collider, and hides the panel when the cursor leaves. The mouse callbacks only flip
 * buttonOn. OnGUI reads that flag on each GUI pass and, from the button clicks, chooses which of
 * two texture windows to show.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class InfantaMargaritaViewer : MonoBehaviour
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

    public InfantaMargaritaViewer()
    {
        this.windowRect1 = new Rect(20, 200, 620, 470);
        this.windowRect2 = new Rect(500, 190, 595, 415);
        this.windowRect3 = new Rect(500, 250, 595, 415);
    }

    public virtual void OnMouseOver()
    {
        // Unity calls this on every frame the cursor stays over the collider, so the flag is set
        // again each frame rather than once.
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
            if (GUI.Button(new Rect(500, 165, 500, 50), "Infante Marguerite Therese (5 ans) elle regarde un peu vers sa droite"))
            {
                this.windowOn2 = false;
                this.windowOn3 = true;
            }
            if (GUI.Button(new Rect(500, 205, 500, 5), string.Empty))
            {
                this.windowOn2 = true;
                this.windowOn3 = false;
            }
            // It is drawn with customBox and its click result is discarded, so it serves as a
            // framed picture. Its x range of 700 to 1000 overlaps the first picture's range of 500
            // to 800.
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
