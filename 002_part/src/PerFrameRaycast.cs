using UnityEngine;

/// <summary>
/// Casts a ray forward from this object once a frame; the guns read what it met.
/// </summary>
public class PerFrameRaycast : MonoBehaviour
{
	private RaycastHit hitInfo;

	public virtual void Update()
	{
		Physics.Raycast(transform.position, transform.forward, out hitInfo);
	}

	public virtual RaycastHit GetHitInfo()
	{
		return hitInfo;
	}
}
