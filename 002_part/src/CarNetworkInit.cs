/*
 * Sets up each networked player plane according to which peer owns it. On the owning peer, Start
 * picks a plane model from saved preferences. After three seconds it announces the model and the
 * player name through buffered RPCs that run on every peer, including peers that join later.
 * OnNetworkInstantiate points the camera and radars at the owner's copy and turns off input on
 * remote copies. When a player leaves, that player's RPCs and objects are cleared.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class CarNetworkInit : MonoBehaviour {

    public GameObject SpareObject;
    public GameObject avion;  
    public string PlayerNameValue ;
    public string imer ;
    public string _playerName;
    public Transform folow;
	public GameObject raket;
    public string Tag;  
	public string ExtraText;
  
    public int AirplaneIndex;
    public GameObject[] avioni;
    public int AirplaneChoice;
    public GameObject nisan;
   

    public virtual IEnumerator  Start (){
     if (GetComponent<NetworkView>().isMine){
				AirplaneIndex=PlayerPrefs.GetInt("avion");
int planeSlot = PlayerPrefs.GetInt("avprv");
string brparse=PlayerPrefs.GetString("brparse");
                // With no saved string the choice is 7; otherwise it is the two digits at offset
                // 2*planeSlot minus 10, so "1215" with slot 1 gives 15-10=5.
                AirplaneChoice = brparse== string.Empty ? 7 : int.Parse(brparse.Substring(2*planeSlot,2))-10;
               nisan.SetActive(true);
          yield return new WaitForSeconds ( 3) ;
		GetComponent<NetworkView>().RPC("osta",RPCMode.AllBuffered,AirplaneChoice);
	name=PlayerPrefs.GetString("ime");
	_playerName=PlayerPrefs.GetString("ime");
	GetComponent<NetworkView>().RPC("damn",RPCMode.AllBuffered,_playerName);
                if(brparse== string.Empty){AirplaneChoice=7;}
                avioni[AirplaneChoice].SetActive(true);
            
	}
}
    
	public virtual void  OnNetworkInstantiate ( NetworkMessageInfo info  ){
             
	NetworkViewID viewID = Network.AllocateViewID();
	if( GetComponent<NetworkView>().isMine){
			avion.SetActive(true);                
	// A "vreal" value of 0 makes the camera follow the plane itself; any other value makes it
	// follow folow.
	if(PlayerPrefs.GetInt("vreal")==0){ Camera.main.SendMessage("SetTarget",transform);}
	else{
	Camera.main.SendMessage("SetTarget",folow);}
	if(GameObject.Find("radar")){
		GameObject radar=GameObject.Find("radar");
			radar.SendMessage("SetTarget",transform);
		}
   if(GameObject.Find("radarvel")){
		GameObject radarvel=GameObject.Find("radarvel");
			radarvel.SendMessage("SetTarget",transform);
		}
}
	else{
		avion.SetActive(false);        
        Debug.Log(info.sender);
		GetComponent<SpeedController>().SetEnableUserInput (false);
		GetComponent<okret>().SetEnableUserInput (false);
		GetComponent<povecanje2>().SetEnableUserInput (false);
		GetComponent<TargetPlane>().SetEnableUserInput (false);
		GetComponent<raketaoto>().enabled=false;
	GetComponent<okrettopa1>().enabled=false;
}
}
    
	public virtual void  OnPlayerDisconnected ( UnityEngine.NetworkPlayer player  ){
        
	Debug.Log("Clean up after player " + player);
	// Removing them stops this player's buffered RPCs from being sent to players who join later.
	Network.RemoveRPCs(player);
	Network.DestroyPlayerObjects(player);
}
    [RPC]
    public virtual void  damn ( string tar  ){
  gameObject.name=tar;
}
[RPC]
public virtual void  osta ( int tar  ){
  // Indices outside avioni that arrive over the network are ignored.
  if(tar < 0 || tar >= avioni.Length){
	return;
  }
  avioni[tar].SetActive(true);
}

	
}
