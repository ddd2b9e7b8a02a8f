using UnityEngine;
 
public class NewBehaviourScript70 : MonoBehaviour 
{
public void  Start (){
   // Only the owning client broadcasts its name; buffered, so players who join later also receive
   // it.
   if (GetComponent<NetworkView>().isMine)
   {
     var c=PlayerPrefs.GetString("ime");
     GetComponent<NetworkView>().RPC("PlayerName",RPCMode.AllBuffered,c);
   }
}
public void  Update (){
}
[RPC]
public void  PlayerName (string tek){
name=tek;
}
}
