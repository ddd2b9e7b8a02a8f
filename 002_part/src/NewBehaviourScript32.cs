/*
 * On the peer that owns this NetworkView, sets the SphereCollider radius of every other object
 * tagged avion or avion1. The radius comes from the stored TARGETSIZE setting and is worked out
 * once in Start.
 */
using System;
using UnityEngine;

[Serializable]
public class NewBehaviourScript32 : MonoBehaviour
{
	public Transform markerOne;
	public Transform markerTwo;
	public Transform tragam;
	public Transform trailTwo;
	public string avion;
	public string avion1;
	public float colliderRadius = 80f;
	
	public virtual void Start()
	{
		// Integer maths: TARGETSIZE 4 adds 240*3/6 = 120, giving 200; a missing key reads as 0 and
		// subtracts 40, giving 40.
		this.colliderRadius += 240*(PlayerPrefs.GetInt("TARGETSIZE")-1)/6;
	}
	
	public virtual void Update()
	{
		if ( this.GetComponent<NetworkView>().isMine )
		{
			// The search is repeated every frame, so objects tagged later also get the radius;
			// this object is skipped even if it carries the tag.
			GameObject[] planes = GameObject.FindGameObjectsWithTag(avion);
			int index = 0;
			for( int count = planes.Length; index < count; ++index )
			{
				GameObject plane = planes[index];
				if ( plane != this.gameObject )
					if ( plane.GetComponent<SphereCollider>() )
						plane.GetComponent<SphereCollider>().radius = this.colliderRadius;
			}
		}
		
		if ( this.GetComponent<NetworkView>().isMine )
		{
			GameObject[] planes = GameObject.FindGameObjectsWithTag(avion1);
			int index = 0;
			for( int count = planes.Length; index < count; ++index )
			{
				GameObject plane = planes[index];
				if ( plane != this.gameObject )
					if ( plane.GetComponent<SphereCollider>() )
						plane.GetComponent<SphereCollider>().radius = this.colliderRadius;
			}
		}
	}
}
