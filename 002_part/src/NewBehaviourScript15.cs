/*
 * Each frame, turns rotateJoystick's vertical position into a smoothed value that speeds up the
 * Default Take animation.
 */
using UnityEngine;
[System.Serializable]
public class NewBehaviourScript15 : MonoBehaviour {
public float damping=6f;
	public Joystick rotateJoystick;
	public Transform cameraTransform;
 public float napred=9;
	
	    public Vector2 rotationSpeed = new Vector2(50, 25);
 private float target=0;
	
	// Use this for initialization
    public virtual void  Start (){
	
	}
	
	// Update is called once per frame
    public virtual void  Update (){
	  if (rotateJoystick)
        {
		Vector2 pos = rotateJoystick.position;
			// Input
           		
			pos.x *=  rotationSpeed.x;
			pos.y *=  rotationSpeed.y;
			
			// Adjust for dev machine performance
			pos *= Time.deltaTime;
			
			// target eases toward napred times the scaled y, at a rate set by damping.
			target=Mathf.Lerp(target, napred*pos.y, damping*Time.deltaTime);
			
			// Speed is 0.9 plus |target|/15, so a target of 3 gives 1.1.
			GetComponent<Animation>()["Default Take"].speed =0.9f+ Mathf.Abs(target/15);
			
		}
		// The 1.6 cap applies even when no joystick is assigned.
		if(GetComponent<Animation>()["Default Take"].speed>1.6f)
			GetComponent<Animation>()["Default Take"].speed=1.6f;
	
	}
}
