/*
 * Receives the network-instantiate callback with an empty body, so nothing changes.
 */
using UnityEngine;

[System.Serializable]
public class CarNetworkInit1 : MonoBehaviour {

	public virtual void  OnNetworkInstantiate ( NetworkMessageInfo msg  ){
}

	
}
