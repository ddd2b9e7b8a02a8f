/*
 * At start, creates rezul over the network at this object's position and rotation, in network
 * group 2.
 */
using System;
using UnityEngine;

[Serializable]
public class NewBehaviourScript57 : MonoBehaviour
{
	public Transform rezul;
	
	public virtual void Start()
	{
		Network.Instantiate( rezul, this.transform.position, this.transform.rotation, 2 );
	}
	
	public virtual void Update()
	{
	}
}
