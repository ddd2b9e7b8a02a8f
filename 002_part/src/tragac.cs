/*
 * Each frame, if the cached PerFrameRaycast reports a hit on an object with a Health component,
 * turns toward that object's pivot. It then spawns a copy of Target at the object's position and
 * rotation.
 */
using System;
using UnityEngine;

[Serializable]
public class tragac : MonoBehaviour
{
	public GameObject plejer;
	public float damping = 6f;
	private PerFrameRaycast raycast;
	public Vector2 rotationSpeed = new Vector2(50, 25);
	public Transform Target;

	public virtual void Awake()
	{
		// Awake caches the raycast component so Update does not look it up every frame.
		raycast = GetComponent<PerFrameRaycast>();
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		RaycastHit hit = raycast.GetHitInfo();
		if (hit.transform != null)
		{
			Health health = hit.transform.GetComponent<Health>();
			if (health != null)
			{
				Quaternion q = Quaternion.LookRotation(hit.transform.position - transform.position);
				transform.rotation = Quaternion.Slerp(transform.rotation, q, Time.deltaTime * damping);
				Transform cl;
				cl = (Transform)UnityEngine.Object.Instantiate(Target, hit.transform.position, hit.transform.rotation);
			}
		}
	}
}
