using System;

[Serializable]
public class NewBehaviourScript5 : UnityEngine.MonoBehaviour
{
	public NewBehaviourScript5()
	{
	}
	
	public virtual void Awake()
	{
		// Fixed spawn point set before any Start runs.
		this.transform.position = new UnityEngine.Vector3( (float)(3920), (float)(1700), (float)(3500) );
	}
	
	/// <summary>
	/// Destroyed on the first frame any trigger overlaps it.
	/// </summary>
	public virtual void OnTriggerStay()
	{
		UnityEngine.Object.Destroy( (UnityEngine.Object)(this.gameObject) );
	}
}
