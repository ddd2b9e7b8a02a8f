/*
 * When CleanUpNetworkObject is called, removes the object from all peers through Network.Destroy
 * and clears the RPCs buffered for its view.
 */
using System;
using UnityEngine;

[Serializable]
public class NewBehaviourScript37 : MonoBehaviour
{
	public virtual void Start()
	{
	}
	
	public virtual void CleanUpNetworkObject()
	{
		Network.Destroy( (UnityEngine.Object)this.gameObject );
		Network.RemoveRPCs( this.GetComponent<NetworkView>().viewID );
	}
}
