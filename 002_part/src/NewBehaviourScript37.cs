using System;

[Serializable]
public class NewBehaviourScript37 : UnityEngine.MonoBehaviour
{
	public NewBehaviourScript37()
	{
	}
	
	public virtual void Start()
	{
	}
	
	public virtual void CleanUpNetworkObject()
	{
		// Networked removal, then its buffered RPCs are cleared so late joiners do not replay
		// them.
		UnityEngine.Network.Destroy( (UnityEngine.Object)(this.gameObject) );
		UnityEngine.Network.RemoveRPCs( (UnityEngine.NetworkViewID)(this.GetComponent<UnityEngine.NetworkView>().viewID) );
	}
}
