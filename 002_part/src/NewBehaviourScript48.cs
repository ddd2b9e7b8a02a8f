/*
 * Removes its object from the network on request. NotifyTarget sends a "DestroyNetworkObject"
 * message to this object and then stores 5 under "kontejner".
 */
using System;
using UnityEngine;

[Serializable]
public class NewBehaviourScript48 : MonoBehaviour
{
	public virtual void Start()
	{
	}
	
	public virtual void NotifyTarget()
	{
		// SendMessage runs synchronously, so DestroyNetworkObject below runs before the
		// PlayerPrefs write.
		this.gameObject.SendMessage( "DestroyNetworkObject" );
		PlayerPrefs.SetInt( "kontejner", 5 );
	}
	
	public virtual void DestroyNetworkObject()
	{
		Network.Destroy( (UnityEngine.Object)this.gameObject );
		Network.RemoveRPCs( this.GetComponent<NetworkView>().viewID );
	}
}
