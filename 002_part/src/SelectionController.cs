/*
 * Lets the player pick tilt or touch steering by enabling one of two components and storing the
 * choice in PlayerPrefs "biranje", then shows four overlay slides while the game runs near-paused.
 * OnGUI moves Phase and Level forward. WaitAndAdvance and the ">" button both step Level, and the
 * Pending flag keeps a single timer coroutine alive. Update ends the sequence when Level reaches
 * 5, or right after a choice when "novac1" is over 300, restoring normal time and messaging the
 * camera and this object.
 */
using UnityEngine;
using System.Collections;

public class SelectionController : MonoBehaviour {
public int Mode;
public int Phase;
public GUISkin skin;
public GameObject CameraObject;
public int Stage;
public Texture MainTexture;
public Texture Obstacle1Texture;
public Texture Obstacle2Texture;
public Texture Obstacle3Texture;
public Texture Obstacle4Texture;
public int Level;
public int Pending;
public int SavedLevel;
public int Unlocked;
public Texture texcontr;

	void  Start (){
	// Unlocked=1 lets Update skip the slides as soon as a control is chosen; Update then sets it
	// to 2, so the skip happens once.
	if(PlayerPrefs.GetInt("novac1")>300) Unlocked=1;
	Screen.sleepTimeout=-1;
	PlayerPrefs.SetInt("biranje",1);
	Mode=PlayerPrefs.GetInt("biranje");
	if(Mode==2){
	       ((okret) gameObject.GetComponent("okret")).enabled=true;
		((okrettopa) gameObject.GetComponent("okrettopa")).enabled=false;
        PlayerPrefs.SetInt("biranje",2);
	    Phase=1;
	}
	if(Mode==3){
	       ((okret) gameObject.GetComponent("okret")).enabled=false;
		((okrettopa) gameObject.GetComponent("okrettopa")).enabled=true;
        PlayerPrefs.SetInt("biranje",3);
	    Phase=1;
	}
	}

	void  Update (){
	// Setting Level to 6 hides every slide and the ">" button, and keeps this block from running
	// again.
	if(Level==5||(Phase==2 && Unlocked==1)){
	Time.timeScale=1;
	Level=6;
	Unlocked=2;
	CameraObject.SendMessage("oko1");
	gameObject.SendMessage("poj");
	}
	}

	void  OnGUI (){
	GUI.skin=skin;
	GUI.skin.button.fontSize=Screen.height/10;
	skin.label.fontSize=Screen.height/14;
	GUI.skin.GetStyle("tilt").fontSize=Screen.height/10;
	GUI.skin.GetStyle("touch").fontSize=Screen.height/10;
	if(Mode<2){
	// The game stays at 0.001 speed behind the choice screen. After a choice the scale is left
	// there until Update restores it.
	if(Phase==0)Time.timeScale=0.001f;
	if(Phase==0)GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),texcontr);
	if(Phase==0)if(GUI.Button(new Rect(Screen.width/3+Screen.height/2.5f,Screen.height/2.5f,Screen.height/2.5f,Screen.height/2.5f),"tilt","tilt")){
		((okret) gameObject.GetComponent("okret")).enabled=true;
		((okrettopa) gameObject.GetComponent("okrettopa")).enabled=false;
        PlayerPrefs.SetInt("biranje",2);
		Screen.lockCursor=true;
		if(Level==0)Level=1;
		Phase=1;
		Commit();
		}
	if(Phase==0)if(GUI.Button(new Rect(Screen.width/4.8f,Screen.height/2.5f,Screen.height/2.5f,Screen.height/2.5f),"touch","touch")){
		((okret) gameObject.GetComponent("okret")).enabled=false;
		((okrettopa) gameObject.GetComponent("okrettopa")).enabled=true;
		PlayerPrefs.SetInt("biranje",3);
		Phase=1;
		if(Level==0)Level=1;
		Screen.lockCursor=true;
		Commit();
     }
 }
	if(Phase==1)GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),MainTexture);
	if(Level==1){
	GUI.DrawTexture(new Rect(0,Screen.height/3,Screen.width,Screen.height/3),Obstacle1Texture);
		if(Pending==0){
	       	Pending=1;
	       	StartCoroutine(WaitAndAdvance());
	     }
	}
	if(Level==2){
	GUI.DrawTexture(new Rect(0,2*Screen.height/3,Screen.width,Screen.height/3),Obstacle2Texture);
		if(Pending==0){
	       	Pending=1;
	       	StartCoroutine(WaitAndAdvance());
	     }
	}
	if(Level==3){
	GUI.DrawTexture(new Rect(0,2*Screen.height/3,Screen.width,Screen.height/3),Obstacle3Texture);
		if(Pending==0){
	       	Pending=1;
	       	StartCoroutine(WaitAndAdvance());
	     }
	}
	if(Level==4){
	GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height/3),Obstacle4Texture);
		if(Pending==0){
	       	Pending=1;
	       	StartCoroutine(WaitAndAdvance());
	     }
	}
	if(Level<5 && Level!=0)if(GUI.Button(new Rect(Screen.width-Screen.height/6.8f,Screen.height-Screen.height/6.8f,Screen.height/7,Screen.height/7),">"))Level=Level+1;
	}

	 void  Commit (){
	   Phase=2;
	}

	 void  AdvanceLevel (){
	Level=Level+1;
	}

	/// <summary>
	/// WaitForSeconds uses scaled time, so at 0.001 speed the 0.008 s wait lasts about 8 real
	/// seconds. Level only advances if "&gt;" wasn't pressed meanwhile, so one press never skips
	/// two slides.
	/// </summary>
	IEnumerator  WaitAndAdvance (){
	SavedLevel=Level;
     yield return new WaitForSeconds (0.008f);
     if(SavedLevel==Level)Level=Level+1;
     Pending=0;
	}
}
