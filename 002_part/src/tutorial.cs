/*
 * Runs a scripted tutorial mostly in near-frozen time. Start shows a hand hint, steps through six
 * full-screen slides unless skipped, hands steering to the plane, and after a language-dependent
 * delay shows a closing screen and loads "pocetak". Update blinks a prompt, resumes normal time on
 * a click while Phase is 1, and reloads the tutorial if the plane is gone. OnGUI draws whatever
 * Stage, Phase, HandState and BlinkState select, plus a SKIP button.
 */
using UnityEngine;
using System.Collections;

public class tutorial : MonoBehaviour {
public float Timeout=7f;
public int Stage;
public int Phase;
public int Counter;
public Texture text;
public Texture text1;
public Texture text2;
public Texture text3;
public Texture text4;
public Texture texup;
public Texture idioma;
public Texture obrod;
public Texture oplane;
public Texture blue;
public Texture red;
public Texture rednos;

public Transform nosac;
public Transform avion;
public GameObject HintObject;
public int LanguageIndex;
public int Marker;
public GameObject ruke;
public int HandState;
public int BlinkState;
public float titi;
public float BlinkInterval=0.05f;
public int Skipped;
public GUISkin skin;
public int koma;


	 IEnumerator  Start (){
	 LanguageIndex=PlayerPrefs.GetInt("idioma");
	 PlayerPrefs.SetInt("aviii",8);
	 PlayerPrefs.SetString("brparse","");
	 yield return new WaitForSeconds (3.3f);
	 Time.timeScale=0.1f;
	 ruke.active=true;
	 HandState=1;
	 yield return new WaitForSeconds (0.45f);
		// At timeScale 0.0001 each scaled wait is stretched 10000 times, so each 0.0003 s step
		// shows a slide for about 3 real seconds and the first for about 8. BlinkInterval shrinks
		// by the same factor, so blinking stays near half a second.
		Time.timeScale=0.0001f;
		BlinkInterval=0.00005f;
		ruke.active=false;
		HandState=0;
		if(Skipped==0){
		Stage=1;
		yield return new WaitForSeconds (0.0008f);
		Stage=2;
		yield return new WaitForSeconds (0.0003f);
		Stage=3;
		yield return new WaitForSeconds (0.0003f);
		Stage=4;
		yield return new WaitForSeconds (0.0003f);
		Stage=5;
		yield return new WaitForSeconds (0.0003f);
		Stage=6;
		yield return new WaitForSeconds (0.0003f);
     }
	 avion.GetComponent<okret>().enabled=true;
	 Phase=1;
	 // These waits are scaled, so they run at full speed only after a click in Update restores
	 // timeScale 1. The second wait lasts 260 s minus 10 s per language index, for example 240 s
	 // at index 2.
	 yield return new WaitForSeconds (10);
	 koma=1;
	 yield return new WaitForSeconds (260-10*LanguageIndex);
	 Time.timeScale=0.0001f;
	 Phase=3;
	 yield return new WaitForSeconds (0.0005f);
	 Application.LoadLevel("pocetak");
	 PlayerPrefs.SetInt("aviii",1);
	}

	void  Update (){
	// The two checks together toggle BlinkState once per interval. A 1 turns to 0 and resets the
	// clock, and a 0 that lasts through the next interval turns back to 1.
	if(titi+BlinkInterval<Time.time){
	if(BlinkState==1)titi=Time.time;
	BlinkState=0;
	}
	if(titi+BlinkInterval<Time.time&&BlinkState==0){
	titi=Time.time;
	BlinkState=1;
	}
    if(!avion){
	Application.LoadLevel("ww4tutorial");
	PlayerPrefs.SetInt("idioma",PlayerPrefs.GetInt("idioma")+1);
	}
	if(Phase==1)if(Input.GetMouseButton(0)){
	Time.timeScale=1;
	Stage=0;
	Phase=0;
	}
	}

	IEnumerator  PlayFallbackSequence (){
	Time.timeScale=0.0001f;
     yield return new WaitForSeconds (0.0005f);
     Phase=1;
     yield return new WaitForSeconds (1);
     HintObject.active=true;
     yield return new WaitForSeconds (4);
     if(HintObject!=null)HintObject.active=false;
     Phase=3;
     Time.timeScale=0.0001f;
     yield return new WaitForSeconds (0.0005f);
	 Application.LoadLevel("pocetak");
	 PlayerPrefs.SetInt("aviii",1);
	}

	void  OnGUI (){
	GUI.skin=skin;
	skin.button.fontSize=(Screen.height/14);
	if(koma==0)GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height/10),text);
	if(Stage==1)GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),text1);
	if(Stage==2)GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),blue);
	if(Stage==3)GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),red);
	if(Stage==4)GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),oplane);
	if(Stage==5)GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),obrod);
	if(Stage==6)GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),rednos);

	if(Phase==1 && BlinkState==1)GUI.DrawTexture(new Rect(0,(3*Screen.height/10),Screen.width,(2*Screen.height/10)),text2);
	if(Phase==2)GUI.DrawTexture(new Rect(0,(4*Screen.height/8),Screen.width,(2*Screen.height/8)),text3);
	if(Phase==4)GUI.DrawTexture(new Rect(0,(3*Screen.height/10),Screen.width,(3*Screen.height/10)),text4);
	if(Phase==3)GUI.DrawTexture(new Rect(0,0,Screen.width,(3*Screen.height/3)),idioma);

	 if(HandState==1&&BlinkState==0)GUI.DrawTexture(new Rect(0,(1.2f*Screen.height/10),Screen.width,(Screen.height/10)),texup);
	// SKIP appears only while time is slowed and the language index is above 0. Skipped affects
	// Start only if pressed before Start reaches its slide sequence.
	if(Phase<3&&Time.timeScale<0.3f&&LanguageIndex>0){
	if(GUI.Button(new Rect(Screen.width/2.3f,(8*Screen.height/10),Screen.width/8,Screen.height/10),"SKIP")){
	Time.timeScale=1;
	Phase=0;
	Skipped=1;    
	}
        }
    }
	  IEnumerator  bravo(){
      yield return new WaitForSeconds (3.301f);

	Application.LoadLevel("pocetak");
	PlayerPrefs.SetInt("aviii",1);
	PlayerPrefs.SetInt("dijamant",5);
	}
}
