using System;

[Serializable]
public class NewBehaviourScript56 : UnityEngine.MonoBehaviour
{
	public NewBehaviourScript56()
	{
	}
	
	/// <summary>
	/// Empty component; attaching it has no effect.
	/// </summary>
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
	}
}
