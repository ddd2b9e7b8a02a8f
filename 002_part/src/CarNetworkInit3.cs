/*
 * The owning peer enables user input on the radar component; on remote copies "Remote" is appended
 * to the name and input is disabled.
 */
using UnityEngine;

[System.Serializable]
public class CarNetworkInit3 : MonoBehaviour {

	public virtual void  OnNetworkInstantiate ( NetworkMessageInfo msg  ){
	if( GetComponent<NetworkView>().isMine){
	(  GetComponent ( typeof ( radar ) )  as  radar ).SetEnableUserInput (true );}
else{
	name += "Remote";
	(  GetComponent ( typeof ( radar ) )  as  radar ).SetEnableUserInput (false );}
}

	
}
