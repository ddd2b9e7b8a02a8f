/*
 * Keeps CameraRoot from dropping below FloorLevel, and draws a top-right button that hides this
 * object and shows camg.
 */
using UnityEngine;

public class brflo : MonoBehaviour {
public GameObject camg;
public Transform CameraRoot;
public float FloorLevel=-9950f;
public Texture ButtonIcon;

	 void  Start (){
	}

	void  Update (){
	if(CameraRoot.position.y<FloorLevel){
	     var vsin=CameraRoot.position;
	        vsin.y=FloorLevel;
	     CameraRoot.position=vsin;
	}
	}

	void  OnGUI (){
	if(GUI.Button(new Rect(9*Screen.width/10,Screen.height/20,Screen.height/10,Screen.height/10),"")){
	       gameObject.active=false;
	       camg.active=true;
	}
	// The button has an empty label; this icon is drawn after it in the same rect, so it sits on
	// top.
	GUI.DrawTexture(new Rect(9*Screen.width/10,Screen.height/20,Screen.height/10,Screen.height/10),ButtonIcon);
	}
}
