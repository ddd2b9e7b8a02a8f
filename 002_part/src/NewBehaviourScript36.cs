using System;

[Serializable]
public class NewBehaviourScript36 : UnityEngine.MonoBehaviour
{
	public NewBehaviourScript36()
	{
	}
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		// Spins 20 degrees per second about Y and 7 about Z.
		this.transform.Rotate( (float)(0), (float)(20)*UnityEngine.Time.deltaTime, (float)(7)*UnityEngine.Time.deltaTime );
	}
}
