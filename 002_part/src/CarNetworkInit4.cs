/*
 * The owning peer keeps this object active; remote copies get "Remote" appended to the name and
 * are deactivated.
 */
using UnityEngine;

[System.Serializable]
public class CarNetworkInit4 : MonoBehaviour {

	public virtual void  OnNetworkInstantiate ( NetworkMessageInfo msg  ){
	if( GetComponent<NetworkView>().isMine){
	gameObject.active=true;}
else{
	name += "Remote";
	gameObject.active=false;}
}

	
}
