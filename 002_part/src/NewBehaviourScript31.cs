/*
 * Activates activatedObject one frame after Start, then destroys its own GameObject a frame later.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class NewBehaviourScript31 : MonoBehaviour
{
	public GameObject activatedObject;
	
	public virtual IEnumerator Start()
	{
		yield return null;
		// If activatedObject is unassigned this throws, the coroutine stops, and the object is not
		// destroyed.
		activatedObject.SetActive( true );
		yield return typeof(WaitForEndOfFrame);
		Destroy( this.gameObject );
	}
	
	public virtual void Update()
	{
	}
}
