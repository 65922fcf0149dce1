/*
 * Shows two pictures, a caption and a thin clickable strip while the cursor is over this object's
 * collider. The mouse callbacks set and clear buttonOn. Each OnGUI pass uses that flag to decide
 * whether to draw anything, and uses the clicks to choose one of two texture windows.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class MeninaIsabelViewer : MonoBehaviour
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

    public MeninaIsabelViewer()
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
        this.buttonOn = false;
    }

    public virtual void OnGUI()
    {
        // The skin is reapplied on every pass before any control is drawn, so the buttons and
        // windows all use mySkin.
        GUI.skin = this.mySkin;
        if (this.buttonOn)
        {
            if (GUI.Button(new Rect(500, 10, 300, 150), this.picture1, this.customButton))
            {
                this.windowOn2 = false;
                this.windowOn3 = false;
            }
            if (GUI.Button(new Rect(500, 165, 500, 50), "Ménine, (demoiselle d'honneur) doña Isabel de Velasco"))
            {
                this.windowOn2 = false;
                this.windowOn3 = true;
            }
            // Opens the videoTexture1 window and closes the other one. The strip spans y 205 to
            // 210.
            if (GUI.Button(new Rect(500, 205, 500, 5), string.Empty))
            {
                this.windowOn2 = true;
                this.windowOn3 = false;
            }
            GUI.Button(new Rect(700, 10, 300, 150), this.picture2, this.customBox);
            // Both windows share ID 0, but the button logic never leaves both flags true.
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
