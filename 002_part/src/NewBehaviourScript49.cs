/*
 * Destroys its own GameObject at the end of the frame in which Start runs.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class NewBehaviourScript49 : MonoBehaviour
{
	public float destroy = 3f;
	
	public virtual IEnumerator Start()
	{
		yield return new WaitForEndOfFrame();
		Destroy( this.gameObject );
	}
	
	public virtual void Update()
	{
	}
}
