using UnityEngine;

/// <summary>
/// A fired bullet: flies forward at speed until it has covered dist (set by the gun to the
/// distance of what it hit), then is removed.
/// </summary>
public class SimpleBullet : MonoBehaviour
{
	public float speed = 300;
	public float dist = 3000;

	public virtual void Update()
	{
		float step = speed * Time.deltaTime;
		transform.position += transform.forward * step;
		dist -= step;
		if (dist <= 0) Destroy(gameObject);
	}
}
