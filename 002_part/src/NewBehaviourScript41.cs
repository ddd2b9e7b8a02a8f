/*
 * Flies the object forward at forwardSpeed while turning slowly. It steers toward any
 * "amerika"-tagged object that has left the bounds x -9000 to 5700 or z -9000 to 7000, and sends
 * "ptica" to any tagged object within 400 units.
 */
using System;
using UnityEngine;

[Serializable]
public class NewBehaviourScript41 : MonoBehaviour
{
	public float forwardSpeed = 1200f;
	private GameObject av;
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		this.transform.Rotate( 0, 20*Time.deltaTime, 0 );
		this.transform.Translate( 0, 0, forwardSpeed*Time.deltaTime );
		GameObject[] arhoriz = GameObject.FindGameObjectsWithTag("amerika");
		int i = 0;
		for( int j = arhoriz.Length; i < j; ++i )
		{
			 av = arhoriz[i];
			// When several objects are out of bounds, the last one in the array wins, because each
			// LookAt replaces the one before it.
			if ( av.transform.position.x < -9000 || av.transform.position.x > 5700 )
				this.transform.LookAt( av.transform );
			if ( av.transform.position.z > 7000 || av.transform.position.z < -9000 )
				this.transform.LookAt( av.transform );
			if ( (this.transform.position - av.transform.position).magnitude < 400 )
				av.SendMessage( "ptica" );
		}
	}
}
