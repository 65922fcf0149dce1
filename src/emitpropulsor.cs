/*
 * While the Vertical axis is positive, turns on the particle emitter, pulses the light and plays
 * jetsound at most once every soundrate seconds. Otherwise it stops emission and turns the light
 * off.
 */
using System;
using UnityEngine;
using UnityScript.Lang;
[Serializable]
public class emitpropulsor : MonoBehaviour
{
	public AudioClip jetsound;
	public float soundrate;
	private float nextsound;
	public float duration;
	public emitpropulsor()
	{
		this.soundrate = 0.02f;
		this.duration = 1f;
	}

	public virtual void Update()
	{
		if (Input.GetAxis("Vertical") > 0)
		{
			this.GetComponent<ParticleEmitter>().emit = true;
			float phase = Time.time / duration * 2 * Mathf.PI;
			// Maps the cosine from -1..1 to 0..1, so the light swings between 0 and 3 over each
			// duration seconds.
			float pulse = Mathf.Cos(phase) * 0.5f + 0.5f;
			this.GetComponent<Light>().intensity = pulse * 3;
			if (Time.time > nextsound)
			{
				if (jetsound)
				{
					this.GetComponent<AudioSource>().PlayOneShot(jetsound);
				}
				nextsound = Time.time + soundrate;
			}
		}
		else
		{
			this.GetComponent<ParticleEmitter>().emit = false;
			this.GetComponent<Light>().intensity = 0;
		}
	}

	public virtual void Main()
	{
	}
}
