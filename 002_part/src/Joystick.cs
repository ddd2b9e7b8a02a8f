using UnityEngine;

/// <summary>
/// The on-screen stick. A touch that starts inside touchZone (screen pixels, from the bottom
/// left) drags it: position is the drag from the zone's centre, -1 to 1 on each axis, and goes
/// back to zero when the finger lifts.
/// </summary>
public class Joystick : MonoBehaviour
{
	public Rect touchZone;
	public Vector2 position;
	private bool dragging;

	public virtual void Start()
	{
		// Without a zone set in the scene, the stick takes the lower left quarter of the screen.
		if (touchZone.width == 0) touchZone = new Rect(0, 0, Screen.width / 2, Screen.height / 2);
	}

	public virtual void Update()
	{
		if (Input.touchCount == 0) return;
		Touch touch = Input.GetTouch(0);
		if (touch.phase == TouchPhase.Began) dragging = touchZone.Contains(touch.position);
		if (!dragging) return;
		if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
		{
			dragging = false;
			position = Vector2.zero;
			return;
		}
		position.x = Mathf.Clamp((touch.position.x - touchZone.x - touchZone.width / 2) / (touchZone.width / 2), -1, 1);
		position.y = Mathf.Clamp((touch.position.y - touchZone.y - touchZone.height / 2) / (touchZone.height / 2), -1, 1);
	}
}
