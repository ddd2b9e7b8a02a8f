/*
 * Spins the object about its local z axis at 440 degrees a second.
 */
using System;
using UnityEngine;

[Serializable]
public class NewBehaviourScript55 : MonoBehaviour
{
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		this.transform.Rotate( 0, 0, 440*Time.deltaTime );
	}
}
