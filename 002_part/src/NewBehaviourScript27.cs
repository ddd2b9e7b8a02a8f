using System;

[Serializable]
public class NewBehaviourScript27 : UnityEngine.MonoBehaviour
{
	public NewBehaviourScript27()
	{
	}
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		// Turns the material red once the object passes below x = -10000.
		if ( !((this.transform.position.x >= -10000)) )
			this.transform.GetComponent<UnityEngine.Renderer>().material.color = UnityEngine.Color.red;
	}
}
