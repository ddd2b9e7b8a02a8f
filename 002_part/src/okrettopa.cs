/*
 * Turns the object from a joystick, picks flight animations from its pitch, and pulls its aim
 * toward objects tagged meta. Coroutines and the gnez and napustanje messages raise short-lived
 * flags, and Update turns those flags into animations. The aim logic rewrites rotationSpeed every
 * frame and restores it from base values cached in Start.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class okrettopa : MonoBehaviour {
	
	public Joystick rotateJoystick;		//input from left joystick
	public Vector2 rotationSpeed=new Vector2(50,25);		//x: mouse/finger touch sensivity, y: rotation speed scale
	public float damping=3; //rotation smoothing
	
	public float rotx;
	
	private float rsx=100.0f;
	private float rsy=40.0f;
	
	public GUISkin skin;
	
	public int InputResetFlag=1;
	public int StopRequested;
	public LayerMask mask;
	
	public bool avion=false;
	public Transform avio;
	
	public float CurrentAngle;
	public float PreviousAngle;
	public Animation anim;
	
	public GameObject AnimatedObject;
	
	public Joystick pucka;
	
	private int gm=0;
	public int GroundContact=0;
	
	public float TargetTilt;
	public int PadState=0;
	public GameObject CameraObject;
	public int napa=0;
	
	
	public void Start()
	{
   		// These cached base speeds let the aim-assist and climb changes below return to the
   		// configured values.
   		rsx=rotationSpeed.x;
   		rsy=rotationSpeed.y;
   		anim=AnimatedObject.GetComponent<Animation>();
   			
	}
	
	public IEnumerator ResetJoystick () {
	StopRequested=1;
	yield return new WaitForSeconds (0.1f);
	InputResetFlag=0;
	
	}
	
	public void Update () {
	
	
	Vector3 angles=transform.eulerAngles;
	// Roll is cleared every frame so only yaw and pitch accumulate.
	angles.z=0;
	transform.eulerAngles=angles;
	
	/* MOVEMENT INPUT */
	
	//read input from joystick and scale it by the rotation speed
	Vector2 input = rotateJoystick.position;

	
		
	
		input.x*= rotationSpeed.x;
		input.y *= rotationSpeed.y;
		//multiply by delta time to be frame rate independent
		input *= Time.deltaTime;
		
		
		
		// InputResetFlag is cleared by ResetJoystick() and throws away exactly one frame of input before
		// re-arming.
		if(InputResetFlag==0)
		{
		input.x=0;
		input.y=0;
		InputResetFlag=1;
		}
		// eulerAngles.x wraps to 0–360, so a pitch of -20 reads as 340 and takes the first branch;
		// 25 to 250 takes the second; 0–25 plays idle.
		if(gm==0){ if(transform.eulerAngles.x>250)
		{
		anim.CrossFade("let");
		if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android)
	CameraObject.SendMessage("plusy");
	}
	
		else if(transform.eulerAngles.x>25 && transform.eulerAngles.x<250)
		{
		anim.CrossFade("spust");
		if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android)
	CameraObject.SendMessage("minusy");
		}
		else
		{
		anim.CrossFade("idle");
		if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android)
	CameraObject.SendMessage("nulay");
	}
		}
		
		
		// Any fire-stick deflection beyond 0.01, or the left mouse button off mobile, sets gm for
		// 0.9 s via la; meanwhile the pitch animations are skipped and napad plays.
		if(gm==0){ if(pucka.position.x>0.01f||pucka.position.x<-0.01f||pucka.position.y>0.01f||(pucka.position.y<-0.01f)||(Input.GetMouseButton (0)&&Application.platform!=RuntimePlatform.IPhonePlayer&&Application.platform!=RuntimePlatform.Android))
		{gm=1;
		StartCoroutine(la());}}
		if(gm==1)
		{
		
			anim.CrossFade("napad");
		
		}
		if(napa==1)
		anim.CrossFade("napad");
		
		if(GroundContact==1)
		{anim.CrossFade("zemlja");
		gameObject.SendMessage("zemlja");}
		// Pushing the stick above 0.2 clears the ground flag set by gnez.
		if(rotateJoystick.position.y>0.2f)
		{GroundContact=0;
		gameObject.SendMessage("let");}
		
		if(PadState==1)
		anim.CrossFade("pad");
		// When one axis is more than twice the other, the weaker axis of this frame's input is
		// slowed to a sixth so mostly straight input stays straight.
		if(Mathf.Abs(rotateJoystick.position.x)>Mathf.Abs(rotateJoystick.position.y)*2)
		input.y=input.y/6;
		if(2*Mathf.Abs(rotateJoystick.position.x)<Mathf.Abs(rotateJoystick.position.y))
		input.x=input.x/6;
	 	 
		//assign Y rotation fully, the character will look left or right
		
		
		
		transform.Rotate(0, input.x, 0, Space.World);
		
		
		
		  if(avion)
			{
		// The tilt target is 70 degrees per full stick plus a 90 degree offset; at x = 0.5 the
		// local z eases toward 55 at a rate of 2*deltaTime.
		TargetTilt=-rotateJoystick.position.x*70;
					float v = Mathf.Lerp(avio.localEulerAngles.z,TargetTilt+90,2*Time.deltaTime);
			avio.localEulerAngles = new Vector3(
				avio.localEulerAngles.x,
				avio.localEulerAngles.y,
				v);
				}
		
		// Pitch comes after the world-space yaw and is applied in local space, so turning stays
		// about world up while the nose moves about its own axis.
		transform.Rotate(-input.y, 0, 0);
			
		RaycastHit hit;
		Ray ray=new Ray(transform.position,transform.forward);
		GameObject[] metas = GameObject.FindGameObjectsWithTag("meta");
			
			 // Assist engages only when the forward ray, up to 2000 units on mask, hits a
			 // meta-tagged object and the stick moved this frame.
			 if(Physics.Raycast(ray,out hit,2000,mask.value)&&(hit.transform.tag=="meta")&&(input.x>0.01f||input.y>0.01f||input.x<-0.01f||input.y<-0.01f))
		{
		
		for(int i=0;i<metas.Length;i++)
		{
		if(metas[i].transform!=hit.transform)
		metas[i].SendMessage("promena");
		
		}
		
		
		// Speeds drop to two thirds while on target, so 50 becomes 33.3; input was already scaled
		// this frame, so the change applies from the next one.
		rotationSpeed.x=2*rsx/3;
		rotationSpeed.y=2*rsy/3;
			Quaternion aim = Quaternion.LookRotation(hit.transform.position-transform.position);
			CurrentAngle = Quaternion.Angle( transform.rotation, aim);
			
			
		
			// The slerp runs only while the gap is shrinking or under 2 degrees, so a player
			// turning away from the target is not pulled back.
			if(PreviousAngle>CurrentAngle||CurrentAngle<2)
			transform.rotation = Quaternion.Slerp (transform.rotation, aim, Time.deltaTime * damping);
			PreviousAngle=Quaternion.Angle(transform.rotation,aim);
			if(rotateJoystick.position.x==-0.8f||rotateJoystick.position.x==0.8f||rotateJoystick.position.y==-0.8f||rotateJoystick.position.y==0.8f)
			
			{
			rotationSpeed.x=rsx;
			rotationSpeed.y=rsy;}
			
			
		}
		else{
		for(int j=0;j<metas.Length;j++)
		if(metas[j].GetComponent<Collider>())
		metas[j].SendMessage("promena1");
		rotationSpeed.x=rsx;
		rotationSpeed.y=rsy;}
		// Any hit within 150 units on all layers while climbing triples vertical speed, 25 to 75,
		// again from the next frame.
		if((Physics.Raycast(ray,out hit,150))&&rotateJoystick.position.y>0)
			
			rotationSpeed.y=3*rsy;
			
		
	
	}
	public IEnumerator la () {
	yield return new WaitForSeconds (0.9f);
	gm=0;
	}
	public IEnumerator nap () {
	napa=1;
	yield return new WaitForSeconds (1.2f);
	napa=0;
	}
	public IEnumerator pad (){
	PadState=1;
	
	yield return new WaitForSeconds (1);
	PadState=0;}
	public void gnez (){
	GroundContact=1;}
	
	public void napustanje (){
	GroundContact=0;}
	
	public void OnGUI () {
		GUI.skin=skin;		
		
		}

}
