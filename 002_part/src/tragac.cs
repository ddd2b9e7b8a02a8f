using System;
using UnityEngine;

[Serializable]
public class tragac : MonoBehaviour
{
	public GameObject plejer;
	public float damping = 6f;
	private PerFrameRaycast raycast;
	public Vector2 rotationSpeed = new Vector2((float)50, (float)25);
	public Transform Target;

	public virtual void Awake()
	{
		raycast = GetComponent<PerFrameRaycast>();
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		RaycastHit hit = raycast.GetHitInfo();
		if ((UnityEngine.Object)hit.transform != (UnityEngine.Object)null)
		{
			Health health = hit.transform.GetComponent<Health>();
			if ((UnityEngine.Object)health != (UnityEngine.Object)null)
			{
				Quaternion q = Quaternion.LookRotation(hit.transform.position - transform.position);
				transform.rotation = Quaternion.Slerp(transform.rotation, q, Time.deltaTime * damping);
				Transform cl;
				cl = (Transform)(Transform)UnityEngine.Object.Instantiate(Target, hit.transform.position, hit.transform.rotation);
			}
		}
	}
}
