/*
 * Drives a networked craft forward: Start picks a cruise speed from a per-aircraft tier and saved
 * upgrades, then after a three-second hold starts movement and gathers the "plamen" flames. Update
 * caps height, steers back toward "water", eases speed to the target and scales flame speed by it;
 * OnGUI boosts while input is held, draining EnginePower until LowSpeedFlag blocks it.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class SpeedController : MonoBehaviour {
	public float TargetSpeed = 400;
	public float SmoothedSpeed = 400;
	public float ReferenceSpeed = 400;
	public float BoostMultiplier = 3;
	public ParticleSystem[] svetl;
	public ParticleSystem svet2;
	public int LowSpeedFlag;
	public float EnginePower = 100;
	public GUISkin gSkin;
	public GUISkin skin;
	public GameObject ChaseCamera;
	public Texture2D backdrop;
	public GameObject[] part;
	public bool getUserInput=true;
	public int vreal;
	public int MaxSpeed = 1800;
	public int MovementStarted;
	public int prsti;
	public float scal = 1;
	public Transform nula;
	public Transform avscal;
	public float MaxHeight = 60;
	public string brparse;
	public int SpeedTier;
	
	public virtual IEnumerator  Start (){
		if(GetComponent<NetworkView>().isMine) avscal.localScale = new Vector3(0.01f,0.01f,0.01f);
		if(GameObject.Find("water"))
		nula = GameObject.Find("water").transform;
		int[] brzine = new int[]{ 320, 350, 320, 410, 450, 400, 520, 560, 560, 650, 680, 700, 710, 730};
				vreal = PlayerPrefs.GetInt("vreal");
				ChaseCamera = GameObject.Find("Main Camera");
				int ama = PlayerPrefs.GetInt("avprv");
				brparse = PlayerPrefs.GetString("brparse");
				// brparse holds two-digit codes, one per aircraft; ama picks its pair and 10 is
				// subtracted, so "15" gives tier 5 and brzine[5] = 400. The tier must land in
				// 0..13.
				if(brparse != "") SpeedTier = int.Parse(brparse.Substring(2*ama, 2)) - 10;
				else SpeedTier = 5;
				TargetSpeed = brzine[SpeedTier] * scal;
				// Each saved level under "speed" plus tier+1 adds 30; with scal 1, tier 5 and
				// "speed6" at 2 give 400+60 = 460.
				TargetSpeed += 30 * PlayerPrefs.GetInt("speed" + (SpeedTier+1).ToString("f0")) * scal;
				// Float division here: "EXTRASPEED" 4 gives 3.3+1.5 = 4.8.
				BoostMultiplier = 3.3f + 3 * (PlayerPrefs.GetInt("EXTRASPEED") - 1) / 6f;
				ReferenceSpeed = TargetSpeed;
				// Height is saved and restored after the three-second hold, so vertical drift in
				// that time is undone while x and z keep.
				float startY = transform.position.y;
				yield return new WaitForSeconds(3);
				transform.position = new Vector3(transform.position.x, startY, transform.position.z);				
				MovementStarted = 1;
				yield return null;
				part = GameObject.FindGameObjectsWithTag("plamen");
	}
	
	public virtual void  SetEnableUserInput ( bool enableInput  ){ 
		getUserInput = enableInput;
	}

	public virtual void Update (){ 
		if(transform.position.y > MaxHeight)
		transform.position = new Vector3(transform.position.x, MaxHeight, transform.position.z);
		
		// Beyond 350 units from "water" the craft faces it each frame, so forward motion pulls it
		// back.
		if(nula)
		if(!((transform.position - nula.position).magnitude <= 350))
		transform.LookAt(nula);
		
		if(vreal == 1){
		int touchCount = 0;
		// Only touches still in progress count; two or more set prsti, which boosts in touch mode.
		foreach(Touch touch in Input.touches){
		if(touch.phase != TouchPhase.Ended && touch.phase != TouchPhase.Canceled) touchCount += 1;
		}
		if(touchCount > 1) prsti = 1; else prsti = 0;
		}
		if(TargetSpeed > MaxSpeed) TargetSpeed = MaxSpeed;
		if (MovementStarted == 1){
		SmoothedSpeed = Mathf.Lerp(SmoothedSpeed, TargetSpeed, Time.deltaTime / 2);
		transform.Translate(0, 0, SmoothedSpeed * Time.deltaTime);
		EnginePower = Mathf.Lerp(EnginePower,100,Time.deltaTime/10);
		GetComponent<AudioSource>().volume = Mathf.Lerp(GetComponent<AudioSource>().volume,.7f,Time.deltaTime/2);
		GetComponent<AudioSource>().pitch = Mathf.Lerp(GetComponent<AudioSource>().pitch,.8f,Time.deltaTime/2);
		if(EnginePower < 35) LowSpeedFlag = 1;
		if(EnginePower > 80) LowSpeedFlag = 0;
		foreach(GameObject flame in part){
			if(flame){
				// Flame speed tracks the speed ratio: 800 against a reference of 400 gives 0.14.
				flame.GetComponent<ParticleSystem>().startSpeed = 0.07f * SmoothedSpeed / ReferenceSpeed;
				ParticleSystem.VelocityOverLifetimeModule velocity = flame.GetComponent<ParticleSystem>().velocityOverLifetime;
				velocity.enabled = false;
				ParticleSystem.ForceOverLifetimeModule force = flame.GetComponent<ParticleSystem>().forceOverLifetime;
				force.enabled = false;
			}
		}
		}
	}
	
	public virtual void OnGUI (){
		GUI.skin = gSkin;
		
		if(getUserInput){
			GUIStyle backdropSkin = new GUIStyle();
			backdropSkin.normal.background = backdrop;
			if(vreal == 0){
		
		// && binds tighter than ||: boosting needs LowSpeedFlag 0 and either the held on-screen
		// button or, off Android, the middle mouse button.
		if(LowSpeedFlag==0 && (GUI.RepeatButton(new Rect(9 * Screen.width / 10, Screen.height / 2 - Screen.width / 15, Screen.width / 12, Screen.width / 12), "", "speed") && vreal == 0 || Application.platform != RuntimePlatform.Android && Input.GetMouseButton(2))){
				((SmoothFollow)ChaseCamera.GetComponent(typeof(SmoothFollow))).distanc = 14 * scal;
				// Boosting drains EnginePower while Update refills it slowly; below 35
				// LowSpeedFlag blocks the boost until power passes 80 again.
				EnginePower = Mathf.Lerp(EnginePower,0,Time.deltaTime/3);
				// The boost aims at BoostMultiplier times TargetSpeed unless that passes MaxSpeed:
				// 4.8 x 460 = 2208 is held to 1800.
				if(BoostMultiplier * TargetSpeed < MaxSpeed)
				SmoothedSpeed = Mathf.Lerp(SmoothedSpeed,BoostMultiplier*TargetSpeed,Time.deltaTime);
				else
				SmoothedSpeed = Mathf.Lerp(SmoothedSpeed,MaxSpeed,Time.deltaTime);
				GetComponent<AudioSource>().volume = Mathf.Lerp(GetComponent<AudioSource>().volume,1,Time.deltaTime*3);
				GetComponent<AudioSource>().pitch = Mathf.Lerp(GetComponent<AudioSource>().pitch,2.2f,Time.deltaTime*3);
		}else{
				((SmoothFollow)ChaseCamera.GetComponent(typeof(SmoothFollow))).distanc = 10 * scal;
		}
			
		}
		
		// Touch mode boosts only while user input is enabled, as the button above does.
		if(vreal == 1){
		// Fire3 or a two-finger hold boosts under the same power and cap rules.
		if(LowSpeedFlag==0 && (Input.GetButton("Fire3") || prsti == 1)){
				((SmoothFollow)ChaseCamera.GetComponent(typeof(SmoothFollow))).distanc = 14 * scal;
				EnginePower = Mathf.Lerp(EnginePower,0,Time.deltaTime/3);
				if(BoostMultiplier * TargetSpeed < MaxSpeed)
				SmoothedSpeed = Mathf.Lerp(SmoothedSpeed,BoostMultiplier*TargetSpeed,Time.deltaTime);
				else
				SmoothedSpeed = Mathf.Lerp(SmoothedSpeed,MaxSpeed,Time.deltaTime);
				GetComponent<AudioSource>().volume = Mathf.Lerp(GetComponent<AudioSource>().volume,1,Time.deltaTime*3);
				GetComponent<AudioSource>().pitch = Mathf.Lerp(GetComponent<AudioSource>().pitch,2.2f,Time.deltaTime*3);
		}else{
				((SmoothFollow)ChaseCamera.GetComponent(typeof(SmoothFollow))).distanc = 10 * scal;
		}
	}
		}
	}
}
