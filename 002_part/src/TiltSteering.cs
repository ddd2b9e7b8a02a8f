/*
 * Maps the accelerometer to pitch, roll and yaw of Target each frame. It eases toward each angle
 * with LerpAngle, and it keeps this object's x and y position within plus or minus 600.
 */
using UnityEngine;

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
		float tiltY = Input.acceleration.y;
		// The +0.6 offset makes an x reading of -0.6 the neutral pitch pose.
		float tiltX = Input.acceleration.x + 0.6f;
		if (tiltX > 0f)
		{
			pitchSign = 1;
		}
		else
		{
			pitchSign = -1;
		}
		// Squaring and then capping at 0.03 limits the pitch target to 1700 * 0.03 = 51 degrees;
		// pitchSign restores the direction.
		float pitchSquared = tiltX * tiltX;
		if (pitchSquared > 0.03f)
		{
			pitchSquared = 0.03f;
		}
		if (tiltY > 0f)
		{
			yawSign = 1;
		}
		else
		{
			yawSign = -1;
		}
		// The cap at 0.04 limits the yaw target to 64 degrees. For example, tiltY 0.1 gives 0.01,
		// and the target is -16 degrees.
		float yawSquared = tiltY * tiltY;
		if (yawSquared > 0.04f)
		{
			yawSquared = 0.04f;
		}
		float angle = Mathf.LerpAngle(Target.eulerAngles.x, 1700f * pitchSquared * pitchSign, Time.deltaTime * damping);
		Vector3 eulerAngles = Target.eulerAngles;
		eulerAngles.x = angle;
		Target.eulerAngles = eulerAngles;
		// Roll follows tiltY linearly, with no cap: 70 degrees per unit of reading.
		angle = Mathf.LerpAngle(Target.eulerAngles.z, 70f * tiltY, Time.deltaTime * damping);
		eulerAngles = Target.eulerAngles;
		eulerAngles.z = angle;
		Target.eulerAngles = eulerAngles;
		float yaw = Mathf.LerpAngle(Target.eulerAngles.y, -1600f * yawSquared * yawSign, Time.deltaTime * HorizontalSpeed);
		eulerAngles = Target.eulerAngles;
		eulerAngles.y = yaw;
		Target.eulerAngles = eulerAngles;
		// Only x and y are bounded; z stays free.
		if (transform.position.x > 600f)
		{
			Vector3 position = transform.position;
			position.x = 600f;
			transform.position = position;
		}
		if (transform.position.x < -600f)
		{
			Vector3 position = transform.position;
			position.x = -600f;
			transform.position = position;
		}
		if (transform.position.y > 600f)
		{
			Vector3 position = transform.position;
			position.y = 600f;
			transform.position = position;
		}
		if (transform.position.y < -600f)
		{
			Vector3 position = transform.position;
			position.y = -600f;
			transform.position = position;
		}
	}
}
