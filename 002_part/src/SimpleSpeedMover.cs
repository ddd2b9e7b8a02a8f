/*
 * Moves the object forward each frame at a speed that eases toward TargetSpeed, while engine power
 * and sound drift back to rest values; LowSpeedFlag is set below 35 power and cleared above 80.
 */
using UnityEngine;

[System.Serializable]
public class SimpleSpeedMover : MonoBehaviour {
	public float TargetSpeed = 400;
	public float SmoothedSpeed = 400;
	public float BoostMultiplier = 3;
	public ParticleSystem svetl;
	public ParticleSystem svet2;
	public int LowSpeedFlag;
	public float EnginePower = 100;
	public bool getUserInput=true;

	public virtual void  Start (){
		// Integer division: "SPEED" 4 gives 150*3/6 = 75, so 400-10+75 = 465.
		TargetSpeed = TargetSpeed - 10 + 150 * (PlayerPrefs.GetInt("SPEED") - 1) / 6;
		// "EXTRASPEED" 4 gives 2+21/6 = 5.
		BoostMultiplier = 2 + 7 * (PlayerPrefs.GetInt("EXTRASPEED") - 1) / 6;
	}
	
	public virtual void  Update (){	
	
		SmoothedSpeed = Mathf.Lerp (SmoothedSpeed, TargetSpeed, Time.deltaTime / 2);
		transform.Translate(0, 0, SmoothedSpeed * Time.deltaTime);
		EnginePower = Mathf.Lerp(EnginePower,100,Time.deltaTime/10);
		GetComponent<AudioSource>().volume = Mathf.Lerp(GetComponent<AudioSource>().volume,.7f,Time.deltaTime/2);
		GetComponent<AudioSource>().pitch = Mathf.Lerp(GetComponent<AudioSource>().pitch,.8f,Time.deltaTime/2);
		if(EnginePower < 35) LowSpeedFlag = 1;
		if(EnginePower > 80) LowSpeedFlag = 0;
	}
}
