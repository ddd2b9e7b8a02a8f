/*
 * Spins the object about its local y axis at 20 degrees a second and about its z axis at 7.
 */
using System;
using UnityEngine;

[Serializable]
public class NewBehaviourScript36 : MonoBehaviour
{
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		this.transform.Rotate( 0, 20*Time.deltaTime, 7*Time.deltaTime );
	}
}
