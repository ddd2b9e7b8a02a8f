/*
 * Survives scene loads via DontDestroyOnLoad. While ShowHostButton equals 1, it shows a "Host
 * Server" button, and every click instantiates the server, dummy and overlay prefabs again.
 */
using UnityEngine;
 
public class NewBehaviourScript59 : MonoBehaviour 
{
public Transform ServerPrefab;
public Transform DummyPrefab;
public Transform OverlayPrefab;
public int ShowHostButton;
public void  Awake (){DontDestroyOnLoad(this);
}
public void  Start (){
}

public void  Update (){
}

public void  OnGUI (){
{
if (ShowHostButton==1 && GUI.Button(new Rect(16*Screen.width/21.5f,Screen.height-Screen.height/9,Screen.width/3.7f,Screen.width/14), "Host Server"))
  {
  Instantiate(ServerPrefab);
  Instantiate(DummyPrefab);
  Instantiate(OverlayPrefab);
  }
}
}
}
