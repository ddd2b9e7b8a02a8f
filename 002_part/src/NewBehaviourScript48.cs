using System;

[Serializable]
public class NewBehaviourScript48 : UnityEngine.MonoBehaviour
{
	public NewBehaviourScript48()
	{
	}
	
	public virtual void Start()
	{
	}
	
	public virtual void NotifyTarget()
	{
		// Goes through SendMessage so every component here may respond, including this one's
		// DestroyNetworkObject.
		this.gameObject.SendMessage( "DestroyNetworkObject" );
		UnityEngine.PlayerPrefs.SetInt( "kontejner", 5 );
	}
	
	public virtual void DestroyNetworkObject()
	{
		// Networked removal, then buffered RPCs for its view are cleared.
		UnityEngine.Network.Destroy( (UnityEngine.Object)(this.gameObject) );
		UnityEngine.Network.RemoveRPCs( (UnityEngine.NetworkViewID)(this.GetComponent<UnityEngine.NetworkView>().viewID) );
	}
}
