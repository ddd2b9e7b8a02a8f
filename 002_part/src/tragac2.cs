/*
 * On the owning peer, turns this transform toward whatever its masked forward ray hits, but only
 * while it stays within 10 degrees of AircraftTransform. It records pitch, yaw and that angular
 * gap.
 */
using System;
using UnityEngine;

[Serializable]
public class tragac2 : MonoBehaviour
{
	public float damping = 6f;
	public LayerMask mask;
	public Transform AircraftTransform;
	public Transform Target;
	public float AngleToTarget = 3f;
	public float PitchAngle;
	public float YawAngle;
	public string LastTargetName;
	public int distance = 6000;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (GetComponent<NetworkView>().isMine)
		{
			RaycastHit hit = default(RaycastHit);
			Vector3 forward = transform.TransformDirection(Vector3.forward);
			if (AircraftTransform != null)
				if (Physics.Raycast(transform.position, forward, out hit, distance, mask.value))
				{
					// Turning happens only inside the 10 degree cone and never toward the aircraft
					// itself. Once the gap reaches 10 degrees, the transform stops turning until a
					// miss resets it.
					if (!(Quaternion.Angle(transform.rotation, AircraftTransform.rotation) >= 10))
						if (hit.transform != AircraftTransform)
						{
							Quaternion q = Quaternion.LookRotation(hit.transform.position - transform.position);
							transform.rotation = Quaternion.Slerp(transform.rotation, q, Time.deltaTime * damping);
							PitchAngle = transform.localEulerAngles.x;
							YawAngle = transform.localEulerAngles.y;
						}
					AngleToTarget = Quaternion.Angle(transform.rotation, AircraftTransform.rotation);
				}
				else
				{
					// On a miss, each local axis is zeroed in turn, leaving the transform aligned
					// with its parent.
					Vector3 angles = transform.localEulerAngles;
					angles.x = 0f;
					transform.localEulerAngles = angles;
					angles = transform.localEulerAngles;
					angles.y = 0f;
					transform.localEulerAngles = angles;
					angles = transform.localEulerAngles;
					angles.z = 0f;
					transform.localEulerAngles = angles;
					LastTargetName = " ";
				}
		}
	}
}
