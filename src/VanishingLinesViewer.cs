/*
 * Shows a panel of two pictures and two labelled buttons while a collider is within this object's
 * trigger, and hides it on exit. The trigger callbacks set buttonOn. OnGUI, on each GUI pass,
 * draws the panel only while that flag is true and turns the label clicks into which of two
 * texture windows is open.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class VanishingLinesViewer : MonoBehaviour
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

    public VanishingLinesViewer()
    {
        this.windowRect1 = new Rect(20, 200, 620, 470);
        this.windowRect2 = new Rect(500, 190, 595, 415);
        this.windowRect3 = new Rect(500, 250, 595, 415);
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        this.buttonOn = true;
    }

    public virtual void OnTriggerExit(Collider other)
    {
        // A single collider leaving clears the flag, even when others remain inside the trigger.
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
            if (GUI.Button(new Rect(500, 165, 500, 50), "Les lignes de fuite convergent vers Don José Nieto Velázquez"))
            {
                this.windowOn2 = false;
                this.windowOn3 = true;
            }
            // This second button is labelled and 50 pixels high. It spans y 205 to 255, which runs
            // 10 pixels into the first caption's range of 165 to 215.
            if (GUI.Button(new Rect(500, 205, 500, 50), "C'est le centre du tableau dont le bord droit a été coupé"))
            {
                this.windowOn2 = true;
                this.windowOn3 = false;
            }
            GUI.Button(new Rect(700, 10, 300, 150), this.picture2, this.customBox);
            // Storing the returned rect keeps the window's position from one pass to the next.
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
