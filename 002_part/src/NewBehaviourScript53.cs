/*
 * Destroys its own GameObject one frame after Start, because the yielded Type object only makes
 * the coroutine wait a frame.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class NewBehaviourScript53 : MonoBehaviour
{
	public virtual IEnumerator Start()
	{
		yield return typeof(WaitForEndOfFrame);
		Destroy( this.gameObject );
	}
	
	public virtual void Update()
	{
	}
}
