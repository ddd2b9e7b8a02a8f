using System;

[Serializable]
public class NewBehaviourScript33 : UnityEngine.MonoBehaviour
{
	public NewBehaviourScript33()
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
