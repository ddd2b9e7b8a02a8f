/*
 * Turns the renderer's material red on every frame in which the object's x position is below
 * -10000.
 */
using System;
using UnityEngine;

[Serializable]
public class NewBehaviourScript27 : MonoBehaviour
{
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		if ( !(this.transform.position.x >= -10000) )
			this.transform.GetComponent<Renderer>().material.color = Color.red;
	}
}
