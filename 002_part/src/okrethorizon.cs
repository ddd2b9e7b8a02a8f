/*
 * Yaws this object by speed degrees per second times the accelerometer's y reading, in the
 * opposite direction.
 */
using UnityEngine;

public class okrethorizon : MonoBehaviour
{
	public int speed = 440;

	public Transform HorizonTarget;

	public virtual void Update()
	{
		float tilt = Input.acceleration.y;
		tilt *= Time.deltaTime;
		transform.Rotate(0, -speed * tilt, 0);
	}
}
