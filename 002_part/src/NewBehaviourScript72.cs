/*
 * Only on the server, and only for the owned view, instantiates SpawnPrefab over the network at
 * this transform in group 2.
 */
using UnityEngine;
 
public class NewBehaviourScript72 : MonoBehaviour 
{
public GameObject SpawnPrefab;
public GameObject DecoyPrefab;
public void  Start (){
if (Network.isServer && GetComponent<NetworkView>().isMine)
{GameObject objekat=(GameObject)Network.Instantiate(SpawnPrefab, transform.position, transform.rotation, 2);}
}
public void  Update (){
}
}
