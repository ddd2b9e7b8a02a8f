/*
 * Scripts the plane tutorial as a timed stage sequence in Start, while OnGUI draws the text for
 * the current stage and a BACK button. Stage 7 activates the enemy, and a score above 300 ends the
 * tutorial by returning to "meni".
 */
using UnityEngine;
using System.Collections;
 
public class NewBehaviourScript67 : MonoBehaviour 
{
public GUISkin gSkin; 
public GameObject klonir;
public GameObject ExplosionEffect;
public int Stage;
public int skip;
public Texture OverlayTexture;
public IEnumerator Start (){
PlayerPrefs.SetInt("camdole",0);
// Stages 1 to 4 start at 2, 4, 10 and 16 seconds.
yield return new WaitForSeconds (2);
this.Stage=1;
yield return new WaitForSeconds (2);
this.Stage=2;
yield return new WaitForSeconds (6);
this.Stage=3;
yield return new WaitForSeconds (6);
this.Stage=4;
yield return new WaitForSeconds (2);
this.Stage=5;
// WaitForSeconds follows timeScale, so at 0.01 the 0.125 scaled seconds below last about 12.5 real
// seconds. During that slow motion, "camdole" goes to 1 and back to 0.
Time.timeScale=0.01f;

       Instantiate(ExplosionEffect);
       yield return new WaitForSeconds (0.02f);
	   PlayerPrefs.SetInt("camdole",1);
	   yield return new WaitForSeconds (0.025f);
	   PlayerPrefs.SetInt("camdole",0);
	   yield return new WaitForSeconds (0.08f);
	   Time.timeScale=1;
this.Stage=6;
yield return new WaitForSeconds (1);
this.Stage=7;
yield return new WaitForSeconds (5);
this.Stage=8;
}
public void  Update (){
}
public void  OnGUI (){
GameObject scoreObject=GameObject.Find("scor");
if(gSkin) GUI.skin = gSkin;
// Both fonts are width/30, which is 64 pixels on a 1920-wide screen.
GUI.skin.button.fontSize = Screen.width/30;
GUI.skin.label.fontSize = Screen.width/30;
      {
if (GUI.Button(new Rect(18.5f*Screen.width/21.5f,Screen.height/12,Screen.width/8,Screen.width/15), "BACK"))
  {
        // Disconnects and unregisters the host before loading "meni", just as ReturnToMenu does.
        Network.Disconnect();
        MasterServer.UnregisterHost();
    Application.LoadLevel("meni");
  }
      }
// The overlay band covers stages 1 to 7; stages 4 and 6 show it without text.
if (this.Stage<8) GUI.DrawTexture(new Rect(0,Screen.height/2-150,Screen.width,360),OverlayTexture);
      if (this.Stage==1) GUI.Label (new Rect(60,Screen.height/2-80,Screen.width/1.2f,170),"Welcome to plane tutorial");
      if (this.Stage==2) 
	  {
	  GUI.Label (new Rect(60,Screen.height/2-60,Screen.width/1.4f,170),"Rotate the device around");
      GUI.Label (new Rect(60,Screen.height/2-20,Screen.width/1.4f,170),"to rotate the aircraft");
	  }
      if (this.Stage==3) 
	  {
	  GUI.Label (new Rect(60,Screen.height/2-60,Screen.width/1.4f,170),"Left button   Speed"); 
      GUI.Label (new Rect(60,Screen.height/2-20,Screen.width/1.4f,170),"RIght buttons   Weapons"); 
	  }
	  if (this.Stage==5) 
	  {
	  GUI.Label (new Rect(60,Screen.height/2-60,Screen.width/1.2f,170),"Radar Example :"); 
      GUI.Label (new Rect(60,Screen.height/2-20,Screen.width/1.2f,170),"your circle is in the middle of the radar"); 
      GUI.Label (new Rect(60,Screen.height/2+40,Screen.width/1.2f,170),"radius of the circle dependes of the altitude of the plane !!!"); 
	  }
	  if (this.Stage==7) {GUI.Label (new Rect(60,Screen.height/2-60,700,170),"Try jour skills on enemy"); klonir.SetActive(true);}
      // Every OnGUI call with a score above 300 starts another ReturnToMenu, and each of these
      // loads "meni" 5 s later.
      if (scoreObject.GetComponent<ScoreCounter>().score > 300)  {GUI.Label (new Rect(60,Screen.height/2-60,Screen.width/1.4f,170),"EXELENT you finished tutorial. Go to real fight");StartCoroutine(ReturnToMenu()); }
}
public IEnumerator ReturnToMenu (){
        yield return new WaitForSeconds (5);
        Network.Disconnect();
        MasterServer.UnregisterHost();
        Application.LoadLevel("meni");
}
}
