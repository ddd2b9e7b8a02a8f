using System;
using System.Collections;

[Serializable]
public class NewBehaviourScript53 : UnityEngine.MonoBehaviour
{
	public NewBehaviourScript53()
	{
	}
	
	public virtual IEnumerator Start()
	{
		// Yielding a Type waits one frame, then the object is removed.
		yield return typeof(UnityEngine.WaitForEndOfFrame);
		UnityEngine.Object.Destroy( (UnityEngine.Object)(this.gameObject) );
	}
	
	public virtual void Update()
	{
	}
}
