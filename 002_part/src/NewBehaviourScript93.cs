/*
 * Runs a waiting lobby. Update loads "ww4multi" as soon as any network connection exists.
 * Otherwise Start shows "No players on net" after 30 seconds and loads "vodaprom" 4 seconds later.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class NewBehaviourScript93 : MonoBehaviour {

	public GUISkin skin ;
public int LobbyState= 0;
public Texture voda;
public Texture plan;


	
	public virtual IEnumerator  Start (){
   yield return new WaitForSeconds ( 30) ;
   LobbyState = 1;
    yield return new WaitForSeconds ( 4) ;
   LobbyState = 2;
  
  Application.LoadLevel("vodaprom");

}

	
	public virtual void  Update (){
	    int numOfConnectedPlayers = Network.connections.Length;
    if (numOfConnectedPlayers > 0 )
    {
        Application.LoadLevel("ww4multi");
    }
}

	public virtual void  OnGUI (){
	  GUI.skin = skin;
  // The font size follows the screen width, so a screen 1000 pixels wide gives 40.
  skin.label.fontSize=Screen.width/25;
// A "singl" value of 1 loads "ww4singl" on every GUI pass, before any label is drawn.
if( PlayerPrefs.GetInt("singl") == 1){
Application.LoadLevel("ww4singl");}

if( LobbyState == 0 && PlayerPrefs.GetInt("singl") == 0){
    GUI.Label (new Rect ( Screen.width /4,Screen.height/2, Screen.width , Screen.height ) ,"Waiting for other player");
}

 if( LobbyState == 1 ){
    GUI.Label (new Rect ( Screen.width /4,Screen.height/2, Screen.width , Screen.height ) ,"No players on net");
}
}

	
}
