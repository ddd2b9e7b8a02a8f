/*
 * At start, places the object at a z position read from PlayerPrefs. On its first collision it
 * destroys itself, spawns explosionEffect where it was, and sends "w" and "g" to ekspl.
 */
using System;
using UnityEngine;

[Serializable]
public class NewBehaviourScript4 : MonoBehaviour
{
	public Transform explosionEffect;
	public Transform ekspl;
	private ThirdPersonStatus playerInfo;
	
	public virtual void Start()
	{
		playerInfo = (ThirdPersonStatus)FindObjectOfType(typeof(ThirdPersonStatus));
		// A missing "poz" key reads as 0, which puts the object at z 0.
		float pozz = PlayerPrefs.GetFloat( "poz" );
		Vector3 position = this.transform.position;
		position.z = pozz;
		this.transform.position = position;
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void OnCollisionEnter()
	{
		// Destroy takes effect at the end of the frame, so the transform can still be read for the
		// explosion below.
		Destroy( this.gameObject );
		Instantiate( (UnityEngine.Object)explosionEffect, this.transform.position, this.transform.rotation );
		ekspl.SendMessage( "w" );
		ekspl.SendMessage( "g" );
	}
}
