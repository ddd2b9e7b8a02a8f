/*
 * Keeps a camera trailing a target from behind and above, easing yaw, pitch and distance each
 * frame before aiming at it. Start can split the view with secondCamera and widen the trail; ubrz
 * and uspor shift the distance that LateUpdate eases toward.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
[AddComponentMenu("Camera-Control/Smooth Follow")]
public partial class SmoothFollow : MonoBehaviour
{
	public Transform target;
	int g;
	/// <summary>
	/// Target distance; distance holds the current, smoothed value eased toward this plus
	/// extraDistance.
	/// </summary>
	public float distanc = 12.0f;
	public float distance = 10.0f;
	public float height = 5.0f;
	public float heightDamping = 2.0f;
	public float rotationDamping = 3.0f;
	public GameObject secondCamera;
	public int skipStart;
	public int extraDistance;
	public float scal = 1f;
	public int startupStage;
	public float dampingi = 3f;

	
	/// <summary>
	/// Coroutine: after 2.9 seconds, enables the Camera.
	/// </summary>
	public virtual IEnumerator  ho (){
		yield return new WaitForSeconds (2.9f);
		startupStage = 0;
		GetComponent<Camera>().enabled=true;
	}
	
	public virtual void  Start (){
	// A skipStart of 1 keeps the full-view setup.
	if (skipStart==1){return;}
		if (PlayerPrefs.GetInt("vreal")==1){
			distanc*=1.3f;
			// Cast truncates: scal 1 gives 5, scal 0.3 gives 1.
			extraDistance=(int)(5*scal);
			secondCamera.active=true;
			GetComponent<Camera>().rect= new Rect(0,0,0.5f,1);
			if (PlayerPrefs.GetInt("note4")==2){
			// Each pair meets at 0.5 with equal margins, here 0.08 to 0.5 and 0.5 to 0.92.
			GetComponent<Camera>().rect= new Rect(0.08f,0,0.42f,1);
			secondCamera.GetComponent<Camera>().rect= new Rect(0.5f,0,0.42f,1);
			}
			if (PlayerPrefs.GetInt("note4")==1){
			GetComponent<Camera>().rect= new Rect(0.035f,0,0.465f,1);
			secondCamera.GetComponent<Camera>().rect= new Rect(0.5f,0,0.465f,1);
			}
		}
	}
	
	public virtual void  LateUpdate (){
		if (target){

	float wantedRotationAngle = target.eulerAngles.y;
	// The target's pitch (x angle), damped below by heightDamping.
	float wantedPitch = target.eulerAngles.x;
	
	float currentRotationAngle = transform.eulerAngles.y;
	float currentPitch = transform.eulerAngles.x;

	// Damp the rotation around the y-axis
	currentRotationAngle = Mathf.LerpAngle (currentRotationAngle, wantedRotationAngle, rotationDamping*Time.deltaTime);

	// Damp the pitch
	currentPitch = Mathf.LerpAngle (currentPitch, wantedPitch, heightDamping*Time.deltaTime);

	// Convert the angle into a rotation
	var currentRotation = Quaternion.Euler (0, currentRotationAngle, 0);
	var currentPitchRotation = Quaternion.Euler (currentPitch, 0, 0);

	// Set the position of the camera on the x-z plane to:
	// distance meters behind the target
	transform.position = target.position;
	// Vector3 is a struct, so height is added on a copy and written back.
	Vector3 position = transform.position;
	position.y = transform.position.y + height;
	transform.position = position;

	// At distance 10, distanc plus extraDistance 12 and deltaTime 0.02, this gives 10.08.
	distance = Mathf.Lerp(distance, distanc + extraDistance,2*Time.deltaTime);
	transform.position -= currentRotation * currentPitchRotation * Vector3.forward * distance;

	// Always look at the target
	transform.LookAt (target);
		}
	
	}
	
	public virtual void  SetTarget ( Transform t  ){
	target=t;
	
	}
	
	public virtual void  ubrz (){
	distanc +=7;
	
	}
	
	public virtual void  uspor (){
	distanc -= 7;
	
	}
	
}
