/*
 * Turns the rotate joystick's position into a per-frame camRotation by scaling it with
 * rotationSpeed and frame time. When vertical input is small, the vertical value eases toward the
 * last scaled vertical speed instead. Start hides the joystick when the saved vreal flag is 1, and
 * SetJoystick swaps in a different joystick.
 */
using UnityEngine;
using System.Collections;

public class okrettopa1 : MonoBehaviour
{
	public Joystick rotateJoystick;
	public Vector2  rotationSpeed = new Vector2(50, 25);
	public float damping = 3f;
	public float rotx;
	public float maxRotationX = 100f;
	public float maxRotationY = 40f;
	public GUISkin skin;
	public int inputLocked = 1;
	public int stopRequested;
	public LayerMask mask;
	public bool avion;
	public Transform avio;
	public int vreal;
	public Vector2 camRotation = Vector2.zero;
	public float lastVerticalSpeed;

	void Start()
	{
	
	vreal = PlayerPrefs.GetInt("vreal");
	
	if (vreal == 1)
	{
	
	 rotateJoystick.gameObject.active = false;
	 
	}
	
	}
	
	public void SetJoystick(Joystick joko)
{

 rotateJoystick = joko;

}

	/// <summary>
	/// Run as a coroutine: stopRequested is set at once, and inputLocked is cleared 0.1 s later.
	/// </summary>
	public IEnumerator ResetJoystick()
	{
	stopRequested = 1;
	yield return new WaitForSeconds(0.1f);
	inputLocked = 0;	
	
	}
	
	void Update ()
	{
	camRotation = rotateJoystick.position;

	camRotation.x = camRotation.x * (rotationSpeed.x * Time.deltaTime);
	
	// Inputs within 0.1 of centre count as no vertical input. The value then moves only
	// 0.3·deltaTime of the way toward lastVerticalSpeed each frame.
	if (Mathf.Abs(rotateJoystick.position.y) > 0.1f)
	{
	camRotation.y = camRotation.y * (rotationSpeed.y * Time.deltaTime);
	lastVerticalSpeed = camRotation.y;
	}	
	else
	{
	camRotation.y = Mathf.Lerp(camRotation.y, lastVerticalSpeed, 0.3f*Time.deltaTime);
	}

		       
	}
		 

	void OnGUI()
	{
	GUI.skin = skin;
	}
}
