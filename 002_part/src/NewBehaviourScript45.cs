using System;

[Serializable]
public class NewBehaviourScript45 : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject nisanTarget;
	
	public virtual void Start()
	{
		this.nisanTarget = ((UnityEngine.GameObject)UnityEngine.GameObject.FindWithTag("nisan"));
		// Throws if no object is tagged "nisan".
		this.transform.position = this.nisanTarget.transform.position;
		this.transform.eulerAngles = this.nisanTarget.transform.eulerAngles;
	}
	
	public virtual void Update()
	{
	}
}
