/*
 * Draws a hover panel of two pictures, a caption and a narrow strip while the cursor is over this
 * object's collider. The mouse callbacks toggle buttonOn, which OnGUI reads on every pass. Clicks
 * in the panel set one of two window flags, and each flag shows its own texture in a window.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class RubensArachneViewer : MonoBehaviour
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

    public RubensArachneViewer()
    {
        this.windowRect1 = new Rect(20, 200, 620, 470);
        this.windowRect2 = new Rect(500, 190, 595, 415);
        this.windowRect3 = new Rect(500, 250, 595, 415);
    }

    public virtual void OnMouseOver()
    {
        this.buttonOn = true;
    }

    public virtual void OnMouseExit()
    {
        // This hides the panel but not the window choice, which persists until the next hover.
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
            // Opens the videoTexture2 window and closes the videoTexture1 window.
            if (GUI.Button(new Rect(500, 165, 500, 50), "Rubens-(copie) Metamorphoses d'Ovide, Arachnee"))
            {
                this.windowOn2 = false;
                this.windowOn3 = true;
            }
            if (GUI.Button(new Rect(500, 205, 500, 5), string.Empty))
            {
                this.windowOn2 = true;
                this.windowOn3 = false;
            }
            // picture2 is drawn through a button whose click result is discarded, so it acts as a
            // second framed image overlapping x 700 to 800.
            GUI.Button(new Rect(700, 10, 300, 150), this.picture2, this.customBox);
            // Both windows use ID 0, and the flags above are never both true.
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
