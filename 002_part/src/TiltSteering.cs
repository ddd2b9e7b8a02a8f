using UnityEngine;

/// <summary>
/// Turns Target from accelerometer tilt and clamps this object's x and y to plus or minus 600.
/// </summary>
public class TiltSteering : MonoBehaviour
{
	public Transform Target;

	public float damping = 6f;

	public float HorizontalSpeed = 12f;

	private int pitchSign;

	private int yawSign;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		float num = Input.acceleration.y;
		// The 0.6 offset sets the neutral pitch to a device held tilted back, not flat.
		float num2 = Input.acceleration.x + 0.6f;
		if (num2 > 0f)
		{
			pitchSign = 1;
		}
		else
		{
			pitchSign = -1;
		}
		// Squaring loses the sign, so pitchSign restores it; the cap of 0.03 limits the target
		// pitch to 1700 times 0.03, which is 51 degrees.
		float num3 = num2 * num2;
		if (num3 > 0.03f)
		{
			num3 = 0.03f;
		}
		if (num > 0f)
		{
			yawSign = 1;
		}
		else
		{
			yawSign = -1;
		}
		float num4 = num * num;
		// The cap of 0.04 limits the yaw target to 1600 times 0.04, which is 64 degrees.
		if (num4 > 0.04f)
		{
			num4 = 0.04f;
		}
		// LerpAngle takes the short way across the 0 and 360 wrap of eulerAngles.
		float num5 = Mathf.LerpAngle(Target.eulerAngles.x, 1700f * num3 * (float)pitchSign, Time.deltaTime * damping);
		Vector3 eulerAngles = Target.eulerAngles;
		eulerAngles.x = num5;
		Target.eulerAngles = eulerAngles;
		// Roll follows raw y unsquared, so it is linear in tilt: y of 0.5 gives 35 degrees.
		num5 = Mathf.LerpAngle(Target.eulerAngles.z, 70f * num, Time.deltaTime * damping);
		eulerAngles = Target.eulerAngles;
		eulerAngles.z = num5;
		Target.eulerAngles = eulerAngles;
		float num6 = Mathf.LerpAngle(Target.eulerAngles.y, -1600f * num4 * (float)yawSign, Time.deltaTime * HorizontalSpeed);
		eulerAngles = Target.eulerAngles;
		eulerAngles.y = num6;
		Target.eulerAngles = eulerAngles;
		if (transform.position.x > 600f)
		{
			int x = 600;
			Vector3 position = transform.position;
			position.x = (float)x;
			transform.position = position;
		}
		if (transform.position.x < -600f)
		{
			int x = -600;
			Vector3 position = transform.position;
			position.x = (float)x;
			transform.position = position;
		}
		if (transform.position.y > 600f)
		{
			int y = 600;
			Vector3 position = transform.position;
			position.y = (float)y;
			transform.position = position;
		}
		if (transform.position.y < -600f)
		{
			int y = -600;
			Vector3 position = transform.position;
			position.y = (float)y;
			transform.position = position;
		}
	}
}
