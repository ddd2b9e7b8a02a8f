using UnityEngine;

public class okrethorizon : MonoBehaviour
{
	public int speed = 440;

	public Transform HorizonTarget;

	/// <summary>
	/// Yaws this object against device tilt, speed degrees per second per unit g.
	/// </summary>
	public virtual void Update()
	{
		float num2 = Input.acceleration.y;
		num2 *= Time.deltaTime;
		transform.Rotate((float)0, (float)(-speed) * num2, (float)0);
	}
}
