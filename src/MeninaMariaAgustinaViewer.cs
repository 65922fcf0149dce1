/*
 * Draws a hover panel of pictures, a caption and a slim strip for as long as the cursor is over
 * this object's collider. The mouse callbacks only change buttonOn. OnGUI redraws the panel from
 * that flag on each GUI pass, and its clicks set windowOn2 or windowOn3 to pick which texture
 * window appears.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class MeninaMariaAgustinaViewer : MonoBehaviour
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

    public MeninaMariaAgustinaViewer()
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
        // The window flags survive this call, so whichever window was open shows again on the next
        // hover.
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
            // Opens the videoTexture2 window at windowRect3 and closes the videoTexture1 window.
            if (GUI.Button(new Rect(500, 165, 500, 50), "Ménine, (demoiselle d'honneur) doña María Agustina Sarmiento de Sotomayor"))
            {
                this.windowOn2 = false;
                this.windowOn3 = true;
            }
            if (GUI.Button(new Rect(500, 205, 500, 5), string.Empty))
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

    /// <summary>
    /// Passed to both GUI.Window calls as the window body. The windowID argument is 0 for each
    /// call.
    /// </summary>
    public virtual void WindowFunction(int windowID)
    {
    }

    public virtual void Main()
    {
    }
}
