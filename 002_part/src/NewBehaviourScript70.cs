/*
 * The owning instance broadcasts its "ime" name through a buffered RPC, so clients that join later
 * also rename this object.
 */
using UnityEngine;
 
public class NewBehaviourScript70 : MonoBehaviour 
{
public void  Start (){
   if (GetComponent<NetworkView>().isMine)
   {
     var playerName=PlayerPrefs.GetString("ime");
     GetComponent<NetworkView>().RPC("PlayerName",RPCMode.AllBuffered,playerName);
   }
}
public void  Update (){
}
[RPC]
public void  PlayerName (string tek){
name=tek;
}
}
