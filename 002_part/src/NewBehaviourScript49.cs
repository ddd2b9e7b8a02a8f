using System;
using System.Collections;

[Serializable]
public class NewBehaviourScript49 : UnityEngine.MonoBehaviour
{
	public float destroy = 3f;
	
	public virtual IEnumerator Start()
	{
		// Removes itself at the end of its first frame; destroy is not read.
		yield return new UnityEngine.WaitForEndOfFrame();
		UnityEngine.Object.Destroy( (UnityEngine.Object)(this.gameObject) );
	}
	
	public virtual void Update()
	{
	}
}
