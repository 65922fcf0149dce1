/*
 * While in contact, spawns Sparks at the first contact point, turned so its up axis follows the
 * contact normal.
 */
using System;
using UnityEngine;
using UnityScript.Lang;
[Serializable]
public class SparkEmitter : MonoBehaviour
{
	public GameObject Sparks;
	public float timerate;
	private float nextinstance;
	public SparkEmitter()
	{
		this.timerate = 0.1f;
	}

	public virtual void OnCollisionStay(Collision collision)
	{
		ContactPoint contact = collision.contacts[0];
		Quaternion rotation = Quaternion.FromToRotation(Vector3.up, contact.normal);
		Vector3 point = contact.point;
		// With timerate 0.1 this allows at most ten spawns per second, and only above 0.1 relative
		// speed.
		if (collision.relativeVelocity.magnitude > 0.1f && Time.time > nextinstance)
		{
			nextinstance = Time.time + timerate;
			UnityEngine.Object.Instantiate(Sparks, point, rotation);
		}
	}

	public virtual void Main()
	{
	}
}
