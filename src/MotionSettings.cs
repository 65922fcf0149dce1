/*
 * Serializable pair of tuning values defaulting to damping 5, maxSpeed 1000.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class MotionSettings
{
	public float damping;
	public float maxSpeed;
	public MotionSettings()
	{
		this.damping = 5f;
		this.maxSpeed = 1000f;
	}
}
