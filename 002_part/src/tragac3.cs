/*
 * Turns this transform toward whatever its masked forward ray hits while within 10 degrees of
 * AircraftTransform. It records pitch, yaw, the angular gap and the hit object's name. A miss
 * resets its local rotation to zero.
 */
using System;
using UnityEngine;

[Serializable]
public class tragac3 : MonoBehaviour
{
	public float damping = 6f;
	public LayerMask mask;
	public Transform AircraftTransform;
	public Transform Objective;
	public float AngleToTarget = 3f;
	public float PitchAngle;
	public float YawAngle;
	public string TargetName;
	public int distance = 6000;

	public virtual void Start()
	{
		// This uses int math: DISTANCE 1 gives 5000, 4 gives 7000 and 7 gives 9000. An unset value
		// reads as 0 and gives 5000 − 666 = 4334.
		distance = 5000 + 4000 * (PlayerPrefs.GetInt("DISTANCE") - 1) / 6;
	}

	public virtual void Update()
	{
		RaycastHit hit = default(RaycastHit);
		Vector3 forward = transform.TransformDirection(Vector3.forward);
		if (Physics.Raycast(transform.position, forward, out hit, distance, mask.value))
		{
			if (!(Quaternion.Angle(transform.rotation, AircraftTransform.rotation) >= 10))
				if (hit.transform != AircraftTransform)
				{
					Quaternion q = Quaternion.LookRotation(hit.transform.position - transform.position);
					transform.rotation = Quaternion.Slerp(transform.rotation, q, Time.deltaTime * damping);
					PitchAngle = transform.localEulerAngles.x;
					YawAngle = transform.localEulerAngles.y;
					Vector3 position = Camera.main.WorldToScreenPoint(hit.transform.position);
					TargetName = hit.transform.name;
				}
			// AngleToTarget is refreshed on every hit, even when the cone or self-hit check skips
			// turning.
			AngleToTarget = Quaternion.Angle(transform.rotation, AircraftTransform.rotation);
		}
		else
		{
			Vector3 angles = transform.localEulerAngles;
			angles.x = 0f;
			transform.localEulerAngles = angles;
			angles = transform.localEulerAngles;
			angles.y = 0f;
			transform.localEulerAngles = angles;
			angles = transform.localEulerAngles;
			angles.z = 0f;
			transform.localEulerAngles = angles;
		}
	}
}
