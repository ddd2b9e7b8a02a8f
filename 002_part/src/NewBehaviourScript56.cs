/*
 * Defines a behaviour with empty Start and Update methods and no other members.
 */
using System;
using UnityEngine;

[Serializable]
public class NewBehaviourScript56 : MonoBehaviour
{
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
	}
}
