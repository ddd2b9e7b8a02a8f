/*
 * Destroys its own GameObject whenever DestroySelf is invoked; Start does nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class NewBehaviourScript28 : MonoBehaviour
{
	public virtual void Start()
	{
	}
	
	public virtual void DestroySelf()
	{
		Destroy( this.gameObject );
	}
}
