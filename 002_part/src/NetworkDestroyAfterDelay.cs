/*
 * After vrem seconds, removes the buffered RPCs of the attached NetworkView, then network-destroys
 * the object by that view's ID.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class NetworkDestroyAfterDelay : MonoBehaviour {
	public float vrem = 10;

	// Use this for initialization
    public virtual IEnumerator  Start (){
		yield return new WaitForSeconds (vrem);
		Network.RemoveRPCs(GetComponent<NetworkView>().viewID);
 		Network.Destroy(((NetworkView)GetComponent(typeof(NetworkView))).viewID);
	}
}
