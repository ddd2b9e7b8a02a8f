using System;

[Serializable]
public class NewBehaviourScript28 : UnityEngine.MonoBehaviour
{
	public NewBehaviourScript28()
	{
	}
	
	public virtual void Start()
	{
	}
	
	public virtual void DestroySelf()
	{
		// Destroys the whole GameObject, not just this component.
		UnityEngine.Object.Destroy( (UnityEngine.Object)(this.gameObject) );
	}
}
