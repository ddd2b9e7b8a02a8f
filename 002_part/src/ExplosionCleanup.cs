/*
 * Keeps the object for vreme seconds (8 by default), then drops its buffered RPCs and destroys it
 * on every peer.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ExplosionCleanup : MonoBehaviour {

	public float vreme = 8f;
public virtual IEnumerator  Start (){
     yield return new WaitForSeconds ( vreme) ;
Network.RemoveRPCs(GetComponent<NetworkView>().viewID);  
   Network.Destroy(((NetworkView)GetComponent(typeof(NetworkView))).viewID);
}

	
}
