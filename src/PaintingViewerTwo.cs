/*
 * Overlays hover-only controls on an object. Mouse enter and exit events drive buttonOn. Each
 * OnGUI pass then draws the buttons and, depending on windowOn2 and windowOn3, one window whose
 * content is videoTexture1 or videoTexture2.
 */
using System;
using UnityEngine;

[System.Serializable]
public class PaintingViewerTwo : MonoBehaviour
{
	// Variablen---------------------------------------------------------------------------------------------------------
	public GUISkin mySkin;
	public Texture2D picture1;
    public Texture2D picture2;
	public GUIStyle customButton;
	public GUIStyle customBox;
    	public Texture2D videoTexture1;
	public Texture2D videoTexture2;

	private bool buttonOn = false;

	private bool windowOn1 = false;
	private bool windowOn2 = false;
	private bool windowOn3 = false;

	private Rect windowRect1 = new Rect(20, 200, 620, 470);
	private Rect windowRect2 = new Rect(500, 190, 595, 415);
	private Rect windowRect3 = new Rect(500, 250, 595, 415);

	// Funktionen--------------------------------------------------------------------------------------------------------
	public virtual void OnMouseOver()
	{
		buttonOn = true;
	}

	public virtual void OnMouseExit()
	{
		// After this, the next OnGUI draws nothing, including any open window. The window flags
		// keep their values, so the same window reappears on the next hover.
		buttonOn = false;
	}

	public virtual void OnGUI()
	{
		GUI.skin = mySkin;

		if (buttonOn)
		{
			if (GUI.Button(new Rect(500, 10, 300, 150), picture1, customButton))
			{
				windowOn2 = false;
				windowOn3 = false;
			}
			// The caption button opens the window showing videoTexture2 and closes the one showing
			// videoTexture1.
			if (GUI.Button(new Rect(500, 165, 500, 50), "Jordaens-(copie) Apollon et Marsyas"))
			{
				windowOn2 = false;
				windowOn3 = true;
			}
			if (GUI.Button(new Rect(500, 205, 500, 5), ""))
			{
				windowOn2 = true;
				windowOn3 = false;
			}
			
			GUI.Button (new Rect (700, 10, 300, 150), picture2, customBox);
			if(windowOn2)
				windowRect2 = GUI.Window(0, windowRect2, WindowFunction, videoTexture1);			
			
			if(windowOn3)
				windowRect3 = GUI.Window(0, windowRect3, WindowFunction, videoTexture2);			
		}
	}	
	     
	/// <summary>
	/// Called by GUI.Window for the open window. It adds no controls, so the window shows only the
	/// texture passed as its content.
	/// </summary>
	public virtual void WindowFunction(int windowID)
	{
			
        }
		
		public virtual void Main()
		{
		}

}
