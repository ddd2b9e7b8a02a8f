/*
 * Orbits a view by touch drag: yaw turns this object, and pitch turns target, limited to 15–80
 * degrees. A ray from the pointer that hits an object tagged "srbija" blocks dragging. After
 * release, the spin decays.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class okrettargcam : MonoBehaviour
{
	public Transform target;

	public int canInteract;

	public float yawVelocity;

	public float pitchVelocity;

	public float rotationSpeed = 50f;

	public GameObject MainCamera;

	public virtual void Start()
	{
		// MainCamera must carry the "MainCamera" tag, because Update reads its Camera component
		// every frame.
		MainCamera = GameObject.FindGameObjectWithTag("MainCamera");
	}

	/// <summary>
	/// Reopens dragging one second after a hit on the tagged object; a new coroutine starts on
	/// every frame the hit continues.
	/// </summary>
	public virtual IEnumerator EnableInteractionAfterDelay()
	{
		yield return new WaitForSeconds(1f);
		canInteract = 1;
		yield break;
	}

	public virtual void Update()
	{
		RaycastHit hit = default(RaycastHit);
		Ray ray = MainCamera.GetComponent<Camera>().ScreenPointToRay(Input.mousePosition);
		// A hit on any other object leaves canInteract unchanged, and hitting nothing reopens
		// dragging at once.
		if (Physics.Raycast(ray, out hit))
		{
			if (hit.transform.tag == "srbija")
			{
				canInteract = 0;
				StartCoroutine(EnableInteractionAfterDelay());
			}
		}
		else
		{
			canInteract = 1;
		}
		if (Input.touchCount > 0 && canInteract == 1)
		{
			Touch touch = Input.touches[0];
			if (touch.phase == TouchPhase.Moved && touch.position.x < Screen.width)
			{
				// The drag delta sets the velocity directly; moving up on the screen gives a
				// negative pitch velocity.
				yawVelocity = touch.deltaPosition.x;
				pitchVelocity = -touch.deltaPosition.y;
			}
		}
		else
		{
			// Without an allowed touch, both velocities fall off exponentially, so the view keeps
			// coasting for a short time.
			yawVelocity = Mathf.Lerp(yawVelocity, 0f, 2f * Time.deltaTime);
			pitchVelocity = Mathf.Lerp(pitchVelocity, 0f, 2f * Time.deltaTime);
		}
		transform.Rotate(0f, yawVelocity * rotationSpeed * Time.deltaTime, 0f);
		target.Rotate(pitchVelocity * rotationSpeed * Time.deltaTime, 0f, 0f);
		// localEulerAngles.x wraps to 0..360, so a pitch below 0 reads above 180; it clamps to 15 as
		// well.
		if (target.localEulerAngles.x < 15f || target.localEulerAngles.x > 180f)
		{
			Vector3 localEulerAngles = target.localEulerAngles;
			localEulerAngles.x = 15f;
			target.localEulerAngles = localEulerAngles;
		}
		// Keeps the view from tilting beyond 80 degrees.
		if (target.localEulerAngles.x > 80f)
		{
			Vector3 localEulerAngles = target.localEulerAngles;
			localEulerAngles.x = 80f;
			target.localEulerAngles = localEulerAngles;
		}
		// Zeroing y and z keeps target to a pure local pitch, because yaw is done by the parent.
		Vector3 angles = target.localEulerAngles;
		angles.y = 0f;
		target.localEulerAngles = angles;
		angles = target.localEulerAngles;
		angles.z = 0f;
		target.localEulerAngles = angles;
	}
}
