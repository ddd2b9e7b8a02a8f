/*
 * At start, moves and turns the object to match the first object found tagged "nisan"; it does not
 * follow that object afterwards.
 */
using System;
using UnityEngine;

[Serializable]
public class NewBehaviourScript45 : MonoBehaviour
{
	public GameObject nisanTarget;
	
	public virtual void Start()
	{
		// If no object has this tag, the result is null and the next line throws.
		this.nisanTarget = GameObject.FindWithTag("nisan");
		this.transform.position = this.nisanTarget.transform.position;
		this.transform.eulerAngles = this.nisanTarget.transform.eulerAngles;
	}
	
	public virtual void Update()
	{
	}
}
