/*
 * Destroys its own GameObject two frames after Start. Each yield hands Unity a Type object, which
 * Unity does not treat as a special instruction, so the coroutine simply resumes on the next
 * frame.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class NewBehaviourScript30 : MonoBehaviour
{
	public virtual IEnumerator Start()
	{
		yield return typeof(WaitForEndOfFrame);
		yield return typeof(WaitForEndOfFrame);
		Destroy( this.gameObject );
	}
	
	public virtual void Update()
	{
	}
}
