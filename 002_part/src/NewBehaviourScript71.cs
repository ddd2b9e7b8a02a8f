/*
 * Each frame, once "meni" is the loaded scene, disconnects, unregisters the host and
 * network-destroys this object.
 */
using UnityEngine;
 
public class NewBehaviourScript71 : MonoBehaviour 
{
public void  Start (){
}
public void  Update (){
   if (Application.loadedLevelName == "meni")
   {
       Network.Disconnect();
       MasterServer.UnregisterHost();
       Network.Destroy(gameObject);
   }
}
}
