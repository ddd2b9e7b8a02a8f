/*
 * Moves the object to a fixed world position on Awake and destroys it while any trigger contact
 * persists.
 */
using System;
using UnityEngine;

[Serializable]
public class NewBehaviourScript5 : MonoBehaviour
{
	public virtual void Awake()
	{
		this.transform.position = new Vector3( 3920, 1700, 3500 );
	}
	
	public virtual void OnTriggerStay()
	{
		Destroy( this.gameObject );
	}
}
