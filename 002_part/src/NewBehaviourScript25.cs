/*
 * Moves the object's local y each frame from the device's x tilt, kept within -3 to 3.
 */
using UnityEngine;
[System.Serializable]
public class NewBehaviourScript25 : MonoBehaviour {

	public float damping=3f;
 private int k;
	public Transform target;
	  public float gore=1.5f;
	public Vector2 rotationSpeed = new Vector2(50, 25);

	// Use this for initialization
    public virtual void  Start (){
	}
	
	// Update is called once per frame
    public virtual void  Update (){
    // Adding 0.6 makes an x tilt of -0.6 count as level, and k holds which side of level the
    // device is on.
    float drz = Input.acceleration.x +0.6f;
    if(drz>0)
		k=1;
	else
    k=-1;
	// The squared tilt, capped at 0.03, sets the step size. For example, drz 0.1 gives multi 0.01
	// and a target 1 unit above the current y.
	float multi = drz*drz;
	if(multi>0.03f)
	multi=0.03f;
	float targ = transform.localPosition.y+ 100*k* multi;
	
	   float cl = Mathf.Lerp(transform.localPosition.y, targ, damping*Time.deltaTime);
	 transform.localPosition = new Vector3(transform.localPosition.x, cl, transform.localPosition.z);
		// Near level, when multi is under 0.01, a slower lerp pulls y toward k*multi, which is
		// close to zero.
		if(multi<0.01f)
		{
		
		   float cl1 = Mathf.Lerp(transform.localPosition.y, k * multi, 0.2f*damping*Time.deltaTime);
	 transform.localPosition = new Vector3(transform.localPosition.x, cl1, transform.localPosition.z);
		}
		if(transform.localPosition.y>3)
		{
		transform.localPosition = new Vector3(transform.localPosition.x, 3, transform.localPosition.z);}
		if(transform.localPosition.y<-3)
		{
		transform.localPosition = new Vector3(transform.localPosition.x, -3, transform.localPosition.z);}
	}
}
