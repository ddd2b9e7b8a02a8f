/*
 * The owning peer makes the main camera target this transform. Remote copies get "Remote" appended
 * to the name and lose input on okret and povecanje1. When a player disconnects, that player's
 * RPCs and objects are cleared.
 */
using UnityEngine;

[System.Serializable]
public class CarNetworkInit5 : MonoBehaviour {

	public virtual void  OnNetworkInstantiate ( NetworkMessageInfo msg  ){
	if( GetComponent<NetworkView>().isMine){
	Camera.main.SendMessage("SetTarget",transform);}
	else{
	name += "Remote";
	GetComponent<okret>().SetEnableUserInput (false);
	GetComponent<povecanje1>().SetEnableUserInput (false);}
	}
    
	public virtual void  OnPlayerDisconnected ( UnityEngine.NetworkPlayer player  ){
	Debug.Log("Clean up after player " + player);
	Network.RemoveRPCs(player);
	Network.DestroyPlayerObjects(player);
}

	
}
