/*
 * Browses the images in slike on this renderer's material by blending between _MainTex and
 * _Texture2 through _Blend. A horizontal swipe in the bottom quarter of the screen drives the
 * blend, and each time it crosses 0 or 1, the next or previous image is loaded into one of the two
 * slots. A one-finger drag higher up pans CameraObject while it is zoomed in, and a two-finger
 * pinch moves it between z -3 and -10. OnGUI draws the menu strip over the swipe area.
 */
using UnityEngine;

public class okretanjeslika : MonoBehaviour
{
	public virtual void Start()
	{
		// broj sets the wrap point for plus and plus1; an empty slike gives 0, and the index
		// lookups then fail.
		broj = slike.Length;
	}

	public virtual void Update()
	{
		if (Input.touchCount > 0)
		{
			Touch touch = Input.touches[0];
			// Touch y counts from the bottom, so this is a drag above the bottom quarter. Panning
			// works only when the camera is nearer than z -6, at 1/50 unit per pixel.
			if (Input.touchCount == 1 && touch.phase == TouchPhase.Moved && touch.position.x < Screen.width && Screen.height / 4 < touch.position.y && CameraObject.transform.position.z > -6f)
			{
				Vector3 position = CameraObject.transform.position;
				position.x -= touch.deltaPosition.x / 50f;
				CameraObject.transform.position = position;
				position = CameraObject.transform.position;
				position.y -= touch.deltaPosition.y / 50f;
				CameraObject.transform.position = position;
			}
			// A swipe in the bottom strip sets the blend speed and resets the camera to its
			// default view at z -10.
			if (touch.phase == TouchPhase.Moved && touch.position.x < Screen.width && touch.position.y < Screen.height / 4)
			{
				swipeY = touch.deltaPosition.y;
				swipeX = swipeSpeed * touch.deltaPosition.x;
				CameraObject.transform.position = new Vector3(0, 0, -10);
			}
		}
		else
		{
			// With no touch, the swipe speed decays. A blend beyond 0.8 or below 0.2 is pulled to
			// its end faster than by the general easing below.
			swipeY = Mathf.Lerp(swipeY, 0f, Time.deltaTime);
			swipeX = Mathf.Lerp(swipeX, 0f, Time.deltaTime);
			if (blendAmount > 0.8f)
			{
				blendAmount = Mathf.Lerp(blendAmount, 1f, 4f * Time.deltaTime);
			}
			if (blendAmount < 0.2f)
			{
				blendAmount = Mathf.Lerp(blendAmount, 0f, 4f * Time.deltaTime);
			}
		}
		// plus and plus1 are the indices on _MainTex and _Texture2; plus unlike plus1 means
		// _Texture2 holds the next image (after the last comes the first), so the direction of blending flips with it.
		if (swipeX > 0f)
		{
			if (plus != plus1)
			{
				blendAmount += swipeX * Time.deltaTime;
			}
			else
			{
				blendAmount -= swipeX * Time.deltaTime;
			}
			// Trace with broj 3, plus = plus1 = 0 and blend 0: a right swipe drives blend below 0,
			// so plus1 becomes 1 and _Texture2 gets slike[1]. Blend then rises past 1, so plus =
			// plus1 = 2 and _MainTex gets slike[2], and the next fall below 0 wraps plus1 to 0.
			if (blendAmount > 1f && plus != plus1)
			{
				blendAmount = 1f;
				plus1++;
				if (plus1 >= broj)
				{
					plus1 = 0;
				}
				plus = plus1;
				GetComponent<Renderer>().material.SetTexture("_MainTex", slike[plus1]);
			}
			if (blendAmount < 0f && plus == plus1)
			{
				blendAmount = 0f;
				plus1++;
				if (plus1 >= broj)
				{
					plus1 = 0;
				}
				GetComponent<Renderer>().material.SetTexture("_Texture2", slike[plus1]);
			}
		}
		// A left swipe mirrors this with plus, counting down and wrapping from 0 to broj - 1.
		if (swipeX < 0f)
		{
			if (plus != plus1)
			{
				blendAmount += swipeX * Time.deltaTime;
			}
			else
			{
				blendAmount -= swipeX * Time.deltaTime;
			}
			if (blendAmount < 0f && plus != plus1)
			{
				blendAmount = 0f;
				plus--;
				if (plus < 0)
				{
					plus = broj - 1;
				}
				plus1 = plus;
				GetComponent<Renderer>().material.SetTexture("_Texture2", slike[plus]);
			}
			if (blendAmount > 1f && plus == plus1)
			{
				blendAmount = 1f;
				plus--;
				if (plus < 0)
				{
					plus = broj - 1;
				}
				GetComponent<Renderer>().material.SetTexture("_MainTex", slike[plus]);
			}
		}
		// Each frame, the blend eases toward whichever end is nearer, so a partial swipe settles
		// on a whole image.
		if (blendAmount < 0.5f)
		{
			blendAmount = Mathf.Lerp(blendAmount, 0f, Time.deltaTime);
		}
		else
		{
			blendAmount = Mathf.Lerp(blendAmount, 1f, Time.deltaTime);
		}
		GetComponent<Renderer>().material.SetFloat("_Blend", blendAmount);
		if (Input.touchCount > 1)
		{
			// The camera moves only when the distance changes relative to the last distance that
			// caused a move. Spreading the fingers moves it toward -3, and pinching them together
			// moves it toward -10.
			float pinchDistance = (Input.GetTouch(0).position - Input.GetTouch(1).position).magnitude;
			if (pinchDistance > lastPinchDistance && CameraObject.transform.position.z < -3f)
			{
				Vector3 position = CameraObject.transform.position;
				position.z = Mathf.Lerp(position.z, -3f, 1.4f * Time.deltaTime);
				CameraObject.transform.position = position;
				lastPinchDistance = pinchDistance;
			}
			if (pinchDistance < lastPinchDistance && CameraObject.transform.position.z > -10f)
			{
				Vector3 position = CameraObject.transform.position;
				position.z = Mathf.Lerp(position.z, -10f, 1.4f * Time.deltaTime);
				CameraObject.transform.position = position;
				lastPinchDistance = pinchDistance;
			}
		}
	}

	public virtual void OnGUI()
	{
		// GUI y counts from the top, so the strip covers the bottom fifth, just inside the
		// bottom-quarter swipe area.
		GUI.DrawTexture(new Rect
		{
			x = 0,
			y = 8 * Screen.height / 10,
			width = Screen.width,
			height = Screen.height / 5
		}, texmenj);
	}

	/// <summary>
	/// Blend change per second while swiping; positive after a rightward swipe, and eased back to 0
	/// when no finger is down.
	/// </summary>
	public float swipeX = 0f;

	public float swipeY = 0f;

	public Texture2D[] slike;

	public Material TargetMaterial;

	public float swipeSpeed = 3f;

	public int broj = 1;

	public float blend = 0f;

	/// <summary>
	/// plus and plus1 are equal after a forward step into _MainTex or after a backward step into
	/// _Texture2, and they differ otherwise.
	/// </summary>
	public int plus = 0;

	public int plus1 = 0;

	/// <summary>
	/// Kept within 0 to 1 by the crossing checks and sent to the shader as _Blend every frame.
	/// </summary>
	public float blendAmount = 0f;

	public GameObject CameraObject;

	public float lastPinchDistance = 0f;

	public Texture texmenj;
}
