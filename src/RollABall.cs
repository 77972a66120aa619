/*
 * Update turns accelerometer tilt into force on the Rigidbody, and LateUpdate spins the ball to
 * match how far it moved since the last frame.
 */
using System;
using UnityEngine;

[Serializable]
[RequireComponent(typeof(Rigidbody))]
public class RollABall : MonoBehaviour
{
	public Vector3 tilt = Vector3.zero;

	public float speed;

	private float circ;

	private Vector3 previousPosition;

	public virtual void Start()
	{
		circ = 2 * Mathf.PI * collider.bounds.extents.x;
		previousPosition = transform.position;
	}

	public virtual void Update()
	{
		tilt.x = -Input.acceleration.y;
		tilt.z = Input.acceleration.x;
		rigidbody.AddForce(tilt * speed * Time.deltaTime);
	}

	public virtual void LateUpdate()
	{
		Vector3 vector = transform.position - previousPosition;
		// The axis is the movement turned 90 degrees about world up; distance divided by
		// circumference times 360 gives the degrees.
		vector = new Vector3(vector.z, 0f, -vector.x);
		transform.Rotate(vector / circ * 360f, Space.World);
		previousPosition = transform.position;
	}
}
