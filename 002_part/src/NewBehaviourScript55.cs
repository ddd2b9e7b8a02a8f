using System;

[Serializable]
public class NewBehaviourScript55 : UnityEngine.MonoBehaviour
{
	public NewBehaviourScript55()
	{
	}
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		// Spins about Z at 440 degrees per second.
		this.transform.Rotate( (float)(0), (float)(0), (float)(440)*UnityEngine.Time.deltaTime );
	}
}
