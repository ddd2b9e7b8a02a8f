/*
 * The owning peer enables this object's Camera; on remote copies "Remote" is appended to the name
 * and the camera is disabled.
 */
using UnityEngine;

[System.Serializable]
public class CarNetworkInit2 : MonoBehaviour {

	public virtual void  OnNetworkInstantiate ( NetworkMessageInfo msg  ){
	if( GetComponent<NetworkView>().isMine){
	(  gameObject.GetComponent ( typeof ( Camera ) )  as  Camera ).enabled=true;
}
	else{
	name += "Remote";
	 (  gameObject.GetComponent ( typeof ( Camera ) )  as  Camera ).enabled=false;
}
}

	
}
