/*
 * Runs an intro sequence. After a delay, Stage 1 stretches the object along z until it reaches
 * 153. The object then swaps between lobanja and lobkol, and a coroutine shows the title at Stage
 * 3. Later it returns to Stage 1 and reveals a NEXT button, which loads the tutorial the first
 * time and the "pocetak" scene afterwards.
 */
using UnityEngine;
using System.Collections;
 
public class NewBehaviourScript64 : MonoBehaviour 
{
public int Stage;
public GUISkin skin;
public float FontDivisor=10;
public Light SpotLight;
public float StartDelay=7;
public GameObject lobanja;
public GameObject lobkol;public int NextButtonVisible;
public IEnumerator Start (){
   // Any "kokoskaa" value below 2 wipes every pref once, then sets the marker to 2 so the wipe
   // does not repeat.
   if (PlayerPrefs.GetInt("kokoskaa") < 2) 
   {PlayerPrefs.DeleteAll();
   PlayerPrefs.SetInt("kokoskaa",2);}
// When "setings" is positive, the wait drops from 7 s to 1 s and NEXT appears as soon as the wait
// ends.
if (PlayerPrefs.GetInt("setings") > 0) StartDelay=1;
yield return new WaitForSeconds (StartDelay);
SpotLight.GetComponent<Light>().intensity = 1.2f;
this.Stage=1;
if (PlayerPrefs.GetInt("setings") > 0) this.NextButtonVisible=1;
}
public void  Update (){
if (this.Stage==1)
{Vector3 scale=transform.localScale; scale.z += 153*Time.deltaTime; transform.localScale=scale;
if (transform.localScale.z > 153)
  {
this.Stage=2;
lobanja.active=false;
lobkol.active=true;
scale=transform.localScale; scale.z=153; transform.localScale=scale;
// ShowFinalStage shows the title after 0.5 s, then after 4 s more starts ResetLight.
StartCoroutine(ShowFinalStage());
this.Stage=2;
  }
}
// This clamp runs in every stage, so z never stays above 153.
if (transform.localScale.z > 153)
  {
  Vector3 clamped=transform.localScale; clamped.z = 153; transform.localScale=clamped;
  }
}
public IEnumerator ResetLight (){
yield return new WaitForSeconds (1);
// Because z is held at 153, going back to Stage 1 pushes it past 153 on the next frame, which
// repeats the swap and the title cycle.
this.Stage=1;
this.NextButtonVisible=1;
SpotLight.GetComponent<Light>().intensity = 1.2f;
}
public IEnumerator ShowFinalStage (){
yield return new WaitForSeconds (0.5f);
this.Stage=3;
yield return new WaitForSeconds (1*4);
StartCoroutine(ResetLight());
}
public void  OnGUI (){
GUI.skin=skin;
// Font size scales with screen height; at 1080 pixels and a divisor of 10, it is 108.
skin.label.fontSize = (int)(Screen.height/FontDivisor);
skin.button.fontSize = (int)(Screen.height/FontDivisor);
          
{
if (this.NextButtonVisible==1 && GUI.Button(new Rect(3*Screen.width/4,7*Screen.height/8,Screen.width/5,Screen.height/9), "NEXT"))
  {
// "testiranje" below 2 sends the player to the tutorial and marks it as seen, so later presses go
// to "pocetak".
if(PlayerPrefs.GetInt("testiranje")<2)
     {
      Application.LoadLevel("ww4tutorial");
	  PlayerPrefs.SetInt("testiranje",2);
	 }
	 else	  Application.LoadLevel("pocetak");
 	Handheld.StartActivityIndicator();
  }

          if (this.Stage==3) GUI.Label (new Rect (8*Screen.width/6,3*Screen.height/5,Screen.width,Screen.height),"ULTIMATE BATLE");
}
}
}
