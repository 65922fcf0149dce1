using System;
using UnityEngine;
using UnityScript.Lang;
[Serializable]
public class ElevatorBob : MonoBehaviour
{
	public float magnitude;
	public float period;
	public ElevatorBob()
	{
		this.magnitude = 1f;
		this.period = 0.5f;
	}

	public virtual void Update()
	{
		// Moves by the sine's change since the last frame, so the offset from the starting height
		// swings between -magnitude and +magnitude; period 0.5 gives one cycle per about 12.6 s.
		float height = this.transform.position.y + (Mathf.Sin(Time.time * period) - Mathf.Sin((Time.time - Time.deltaTime) * period)) * magnitude;
		Vector3 position = this.transform.position;
		position.y = height;
		this.transform.position = position;
	}

	public virtual void Main()
	{
	}
}
