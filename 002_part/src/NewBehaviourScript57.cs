using System;

[Serializable]
public class NewBehaviourScript57 : UnityEngine.MonoBehaviour
{
	public UnityEngine.Transform rezul;
	
	public virtual void Start()
	{
		// Every peer running this spawns its own networked copy in group 2.
		UnityEngine.Network.Instantiate( (UnityEngine.Object)(rezul), (UnityEngine.Vector3)(this.transform.position), (UnityEngine.Quaternion)(this.transform.rotation), 2 );
	}
	
	public virtual void Update()
	{
	}
}
