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
		distance = 5000 + 4000 * (PlayerPrefs.GetInt("DISTANCE") - 1) / 6;
	}

	public virtual void Update()
	{
		RaycastHit hit = default(RaycastHit);
		Vector3 forward = transform.TransformDirection(Vector3.forward);
		if (Physics.Raycast(transform.position, forward, out hit, (float)distance, mask.value))
		{
			if (!(Quaternion.Angle(transform.rotation, AircraftTransform.rotation) >= 10))
				if ((UnityEngine.Object)hit.transform != (UnityEngine.Object)AircraftTransform)
				{
					Quaternion q = Quaternion.LookRotation(hit.transform.position - transform.position);
					transform.rotation = Quaternion.Slerp(transform.rotation, q, Time.deltaTime * damping);
					PitchAngle = transform.localEulerAngles.x;
					YawAngle = transform.localEulerAngles.y;
					Vector3 position = Camera.main.WorldToScreenPoint(hit.transform.position);
					TargetName = ((UnityEngine.Object)hit.transform).name;
				}
			AngleToTarget = Quaternion.Angle(transform.rotation, AircraftTransform.rotation);
		}
		else
		{
			int i = 0;
			Vector3 localEulerAngles = transform.localEulerAngles;
			localEulerAngles.x = (float)i;
			Vector3 vector = localEulerAngles;
			transform.localEulerAngles = vector;
			int i0 = 0;
			Vector3 localEulerAngles0 = transform.localEulerAngles;
			localEulerAngles0.y = (float)i0;
			Vector3 vector0 = localEulerAngles0;
			transform.localEulerAngles = vector0;
			int i1 = 0;
			Vector3 localEulerAngles1 = transform.localEulerAngles;
			localEulerAngles1.z = (float)i1;
			Vector3 vector1 = localEulerAngles1;
			transform.localEulerAngles = vector1;
		}
	}
}
