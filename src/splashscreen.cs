/*
 * Runs a timed splash sequence: hide the texture, wait, fade it in, hold, fade it out, hold, then
 * load the scene numbered nextscene. Start runs as a coroutine and waits for each FadeGUITexture
 * run to finish before moving on.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityScript.Lang;
[Serializable]
public class splashscreen : MonoBehaviour
{
	public GUITexture guiObject;
	public float fadeTime;
	public int nextscene;
	public splashscreen()
	{
		this.fadeTime = 1f;
		this.nextscene = 1;
	}

	public virtual IEnumerator Start()
	{
		Color color = guiObject.color;
		color.a = 0;
		guiObject.color = color;
		yield return new WaitForSeconds(0.5f);
		yield return StartCoroutine(FadeGUITexture(guiObject, fadeTime, Fade.In));
		yield return new WaitForSeconds(0.25f);
		yield return StartCoroutine(FadeGUITexture(guiObject, fadeTime, Fade.Out));
		yield return new WaitForSeconds(0.25f);
		Application.LoadLevel(nextscene);
	}

	public virtual IEnumerator FadeGUITexture(GUITexture guiObject, float timer, Fade fadeType)
	{
		float start = (fadeType != Fade.In) ? 1f : 0;
		float end = (fadeType != Fade.In) ? 0 : 1f;
		float t = 0;
		float rate = 1f / timer;
		while (t < 1f)
		{
			t += rate * Time.deltaTime;
			// The alpha is halved, so a full fade-in stops at 0.5. On the last frame t can pass 1,
			// and Mathf.Lerp clamps it.
			float alpha = Mathf.Lerp(start, end, t) * 0.5f;
			Color color = guiObject.color;
			color.a = alpha;
			guiObject.color = color;
			yield return null;
		}
	}

	public virtual void Main()
	{
	}
}

public enum Fade
{
	In,
	Out
}
