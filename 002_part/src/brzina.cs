/*
 * Moves the object forward at CurrentSpeed and scales three thrust lifetimes with it: at 300 they
 * are 0.6, 1.2 and about 0.86 seconds.
 */
using System;
using UnityEngine;

[Serializable]
public class brzina : MonoBehaviour
{
	public float TargetSpeed = 300f;
	public GUISkin gSkin;
	public ParticleSystem ThrustParticles;
	public ParticleSystem ThrustParticlesSecondary;
	public ParticleSystem ThrustParticlesTertiary;
	public float CurrentSpeed;
	
	void Start()
	{
	}
	
	void Update()
	{
		transform.Translate(0, 0, CurrentSpeed * Time.deltaTime);
		ThrustParticles.startLifetime = CurrentSpeed / 500;
		ThrustParticlesSecondary.startLifetime = CurrentSpeed / 250;
		ThrustParticlesTertiary.startLifetime = CurrentSpeed / 350;
	}
	
	void OnGUI()
	{
		if (gSkin)
			GUI.skin = gSkin;
		
		// Holding the button or the left mouse eases speed toward TargetSpeed, and releasing eases
		// it toward 5; OnGUI can run several times per frame.
		if (GUI.Button(new Rect(Screen.width - Screen.width / 6, Screen.height - Screen.height / 3, Screen.width / 8, Screen.width / 8), string.Empty) || Input.GetMouseButton(0))
			CurrentSpeed = Mathf.Lerp(CurrentSpeed, TargetSpeed, 2 * Time.deltaTime);
		else
			CurrentSpeed = Mathf.Lerp(CurrentSpeed, 5, Time.deltaTime / 2);
	}
}
