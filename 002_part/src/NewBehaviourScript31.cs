using System;
using System.Collections;

[Serializable]
public class NewBehaviourScript31 : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject activatedObject;
	
	public virtual IEnumerator Start()
	{
		// Waits one frame before enabling the target, then one more before removing itself.
		yield return null;
		activatedObject.SetActive( true );
		yield return typeof(UnityEngine.WaitForEndOfFrame);
		UnityEngine.Object.Destroy( (UnityEngine.Object)(this.gameObject) );
	}
	
	public virtual void Update()
	{
	}
}
