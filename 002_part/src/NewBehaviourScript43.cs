using System;

[Serializable]
public class NewBehaviourScript43 : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject scor;
	public UnityEngine.GameObject rezul;
	
	public NewBehaviourScript43()
	{
	}
	
	public virtual void Start()
	{
		// Resets "novac1" before the scor object is spawned.
		UnityEngine.PlayerPrefs.SetInt( "novac1", 0 );
		UnityEngine.Object.Instantiate( (UnityEngine.Object)(scor) );
	}
	
	public virtual void DestroyObject()
	{
		UnityEngine.Object.Destroy( (UnityEngine.Object)(this.gameObject) );
	}
}
