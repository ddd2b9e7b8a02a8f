/*
 * Casts a masked ray 4477 units forward and, on a hit, eases toward the hit object's pivot rather
 * than the hit point, staying locked while the ray stays on it.
 */
using System;
using UnityEngine;

[Serializable]
public class tragac1 : MonoBehaviour
{
	public RaycastHit HitInfo;
	public LayerMask mask;
	public float damping = 6f;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		Vector3 forward = transform.TransformDirection(Vector3.forward);
		if (Physics.Raycast(transform.position, forward, out HitInfo, 4477, mask.value))
		{
			Quaternion q = Quaternion.LookRotation(HitInfo.transform.position - transform.position);
			transform.rotation = Quaternion.Slerp(transform.rotation, q, Time.deltaTime * damping);
		}
	}
}
