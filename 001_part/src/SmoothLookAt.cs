/*
 * Turns toward a target each frame, choosing the object tagged srbija or, once it is 2500 or more
 * units away, toranj; near the target it stops tracking and spins at a random rate.
 */
using UnityEngine;

[System.Serializable]
[AddComponentMenu("Camera-Control/Smooth Look At")]
public partial class SmoothLookAt : MonoBehaviour
{
	public Transform target;
	public Transform tagTransform;
	public Transform toranj;
	public float damping = 6.0f;
	public bool smooth = true;
	public int rot;
	public int rotationRolled;
	
	public virtual void  Start (){
	
	}
	
	public virtual void  LateUpdate (){
	if (rotationRolled==0){
	// Whole degrees per second in roughly -50 to 50, kept until the target is beyond 1500 units.
	rot=(int)Random.Range(-50f,50f);
	rotationRolled=1;
	}
	if (GameObject.FindGameObjectWithTag("srbija")){
	tagTransform = GameObject.FindGameObjectWithTag("srbija").transform;
	if ((transform.position-tagTransform.position).magnitude>=2500){target=toranj;}
		else{target=tagTransform;}}
	if (target) {
	// Between 500 and 1500 units damping keeps its last value.
	if ((transform.position-target.position).magnitude<500){
	damping=0;
	transform.Rotate(0,rot * Time.deltaTime,0);}
	if ((transform.position-target.position).magnitude>1500){
	damping=1.6f;
	transform.Rotate(0,0,0);
	rotationRolled=0;
	}
	
	}
		if (target) {
			if (smooth)
			{
				// Look at and dampen the rotation
				var rotation = Quaternion.LookRotation(target.position - transform.position);
				transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * damping);
			}
			else
			{
				// Just lookat
				transform.LookAt(target);
			}
		}
			
	}
	
}
