/*
 * Drives an enemy plane that chases and shoots the object tagged TargetTag, takes damage through
 * OnDamager and reports kills. Update picks a target each frame, fires under a cooldown, and
 * either homes straight in (samolet) or wanders in random turns. ResetFireCooldown, RandomizeTurn
 * and EnableEvasion clear the flags Update sets, and this is what paces firing and turning.
 */
using UnityEngine;
using System.Collections;

public class avionmersm11 : MonoBehaviour {
public float Speed=50;
public Transform targ;
public float zivot=10f;
public GameObject SmokeEffect;
public Transform raspad;
public Transform raspad1;
public Transform player;
public Transform avion;
public float TurnRate=20;
public int WanderPhase;
public float damping = 1.2f;
public bool samolet=true;
public bool colider=true;
public int Activated;
public int EvadeReady;
public string TargetName="cilj";
public float Altitude=25;
public Transform metak;
public GameObject spawn;
public Transform ciljanje;
public int zivoti=20;
public Transform dimi;
public float angle;
private int sam;
private int samo;
public int magpuc=900;
public string TargetTag="srbija";
public int PlaneId;
public Material matcrv;
public Material matpl;
public GameObject radar;
public GameObject CameraObject;
public Texture texpoz;
public Texture Icon;
public Texture texpl;

public float CurrentHealth=10;

public float damage=3f;

public int singl;

	  IEnumerator  Start (){
	  singl=PlayerPrefs.GetInt("singl");
	  if(PlayerPrefs.GetInt("avion")==PlaneId){
	  	Icon=texpl;
                matcrv=matpl;
                }
		radar.GetComponent<MeshRenderer>().material=matcrv;
	   CameraObject =GameObject.FindGameObjectWithTag("MainCamera");
	   CurrentHealth=zivot;
	   spawn=GameObject.Find("spawn");
	   // The int overload excludes its maximum, so offsets run from -50 to 49. With Altitude 25
	   // the plane starts between y -25 and 74. The heading offset likewise runs from -15 to 14
	   // degrees.
	   var altitudeOffset=Random.Range(-50,50);
	   var pos=transform.position;
	       pos.y=Altitude+altitudeOffset;
	       transform.position=pos;
	   var headingOffset=Random.Range(-15,15);
	   var heading=transform.localEulerAngles.y+headingOffset;
	   var angles=transform.localEulerAngles;
	      angles.y=heading;
	      transform.localEulerAngles=angles;
	   yield return new WaitForSeconds (20);
	   Activated=1;
	}
	 IEnumerator  ResetFireCooldown(){
	 yield return new WaitForSeconds (0.34f);
	 samo=0;
	}

	  void  Update (){
		var tagged = GameObject.FindGameObjectsWithTag(TargetTag);
        
		// Each candidate overwrites the previous one, so the last tagged object wins. player
		// receives the damage messages: it is the parent for "rack" or any child, and the object
		// itself when it has no parent.
		foreach (GameObject candidate in tagged) {
			if(candidate.name=="rack"){   
		         targ=candidate.transform;
                         player=targ.parent;
					}
			else if(!candidate.transform.parent){
				targ=candidate.transform;
				 player=targ;
					}
			else{
					targ=candidate.transform;
				 player=targ.parent;
			    }
		    
		 
		}
	// With no tagged object left there is nothing to aim at or follow.
	if(!targ) return;
	var fwd = transform.forward;	
var toTarget = targ.position - transform.position;
 angle = Vector3.Angle(toTarget, fwd);

		// Fires only within 20 degrees and closer than magpuc + magpuc/1.3, which is about 1592
		// units for magpuc 900. samo blocks the next shot until ResetFireCooldown clears it 0.34 s
		// later. Within 4 degrees the damage is also sent straight to player.
		if(angle<20 && samo==0 && !(toTarget.magnitude>=magpuc+magpuc/1.3f)){
			samo=1;
			 Instantiate(metak,transform.position,transform.rotation);
			 StartCoroutine(ResetFireCooldown());
			 if(angle<4)player.SendMessage("OnDamager",damage);
		}
		
		  
	foreach (GameObject enemy in GameObject.FindGameObjectsWithTag("Enemy")) {
	    if(enemy!=gameObject)if(enemy.GetComponent<Collider>()) Physics.IgnoreCollision(enemy.transform.GetComponent<Collider>(),GetComponent<Collider>());
		}
	if(samolet){	
		Speed=Mathf.Lerp(Speed,50,Time.deltaTime*2);
	transform.Translate(0,0,Speed * Time.deltaTime);
	 var targetRotation = Quaternion.LookRotation(targ.position - transform.position); 
			    transform.rotation = Quaternion.Slerp(transform.rotation, targetRotation, 3*Time.deltaTime *damping);
				
	 // Closer than 30 units counts as a ramming hit. Destroy is deferred to the end of the frame,
	 // so the wreck created after it still uses this transform.
	 if((targ.position-transform.position).magnitude<30){
	    player.SendMessage("OnDamager",100);
	    Destroy(gameObject);
	     if(TargetName=="cilj")Instantiate(raspad1,transform.position,transform.rotation);
	  }
	}
	else
	{
               transform.Translate(0,0,Speed * Time.deltaTime);
		var roll=Mathf.Lerp(avion.localEulerAngles.z,-TurnRate,Time.deltaTime);
		var modelAngles=avion.localEulerAngles;
		    modelAngles.z=roll;
		    avion.localEulerAngles=modelAngles;
		transform.Rotate(0,TurnRate * Time.deltaTime,0);
		targ=GameObject.FindGameObjectWithTag(TargetTag).transform;
		// Beyond magpuc the plane turns back toward the target. Beyond 1.5*magpuc, and only while
		// EvadeReady is 0, a second identical Slerp doubles that turn.
		if(!((targ.position - transform.position).magnitude<=magpuc)){
		var direction1 = (targ.position - transform.position).normalized;
        var lookRotation1 = Quaternion.LookRotation(direction1);
				   transform.rotation = Quaternion.Slerp(transform.rotation,lookRotation1, Time.deltaTime * damping);
		}
		if(!((targ.position - transform.position).magnitude<=magpuc*1.5f)&&EvadeReady==0){
		var direction2 = (targ.position - transform.position).normalized;
        var lookRotation2 = Quaternion.LookRotation(direction2);
				   transform.rotation = Quaternion.Slerp(transform.rotation,lookRotation2, Time.deltaTime * damping);
		}
		}
		
		// RandomizeTurn resets WanderPhase after 1 to 8 s and sets a new TurnRate between -40 and
		// 40. Each cycle therefore starts a fresh turn and a fresh 3 s EvadeReady=0 window.
		if(WanderPhase==0){
	 StartCoroutine(RandomizeTurn());
	 WanderPhase=1;
	 StartCoroutine(EnableEvasion());
	}
}

	 IEnumerator  EnableEvasion(){
	  EvadeReady=0;
	  yield return new WaitForSeconds (3);
	  EvadeReady=1;
	}

	 void  OnDamager (float amount) {
	zivot=zivot-amount;
	if(zivot<=18)SmokeEffect.active=true;
	// At zero or below, the plane is removed both locally and over the network and a wreck is
	// spawned. The kill is then reported to player and to spawn.
	if(zivot<=0){
	Destroy(gameObject);
	Network.RemoveRPCs(GetComponent<NetworkView>().viewID);
            Network.Destroy(gameObject);
		Instantiate(raspad,transform.position,transform.rotation);
	    player.SendMessage("brojac",1);
	    spawn.SendMessage("pogodak",1);
	            }
	}

	 IEnumerator  RandomizeTurn (){
	var delay=Random.Range(1f,8f);
	   yield return new WaitForSeconds (delay);
	   WanderPhase=0;
	   TurnRate=Random.Range(-40f,40f);
	}

	 void  OnCollisionEnter (){
	   if(colider){
	      Destroy(gameObject);
		  Instantiate(raspad1,transform.position,transform.rotation);
	      player.SendMessage("brojac",1);
	      spawn.SendMessage("pogodak",1);
	    }
	}
}
