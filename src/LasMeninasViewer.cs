/*
 * Displays a picture panel with a caption and a blank strip whenever a collider is within this
 * object's trigger, and removes the panel on exit. buttonOn is the only link between the physics
 * callbacks and OnGUI. OnGUI redraws the panel on each GUI event and keeps two flags that pick one
 * of two texture windows.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class LasMeninasViewer : MonoBehaviour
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

    public LasMeninasViewer()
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
        // Any collider leaving clears the flag, even if another collider is still inside the
        // trigger.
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
            if (GUI.Button(new Rect(500, 165, 500, 50), " Diego Velázquez, Las Meninas, La Famille de Philippe IV, 1656"))
            {
                this.windowOn2 = false;
                this.windowOn3 = true;
            }
            if (GUI.Button(new Rect(500, 205, 500, 25), string.Empty))
            {
                this.windowOn2 = true;
                this.windowOn3 = false;
            }
            GUI.Button(new Rect(700, 10, 300, 150), this.picture2, this.customBox);
            // Both windows use ID 0. Every button that sets one flag true sets the other false, so
            // at most one window is drawn in a pass.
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
