using System;
using System.Collections;

[Serializable]
public class NewBehaviourScript30 : UnityEngine.MonoBehaviour
{
	public virtual IEnumerator Start()
	{
		// Yielding a Type is not a WaitForEndOfFrame instance, so each yield just waits one frame.
		yield return typeof(UnityEngine.WaitForEndOfFrame);
		yield return typeof(UnityEngine.WaitForEndOfFrame);
		// The object lives for about two frames.
		UnityEngine.Object.Destroy( (UnityEngine.Object)(this.gameObject) );
	}
	
	public virtual void Update()
	{
	}
}
