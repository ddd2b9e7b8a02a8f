/*
 * Start records the current scene, resets "nivhp" to 0 and activates pickup objects according to
 * progress prefs. LoadNextLevelRoutine waits 2 seconds, then loads "kraj" when no lives remain or
 * reloads the recorded scene otherwise.
 */
using UnityEngine;
using System.Collections;
 
public class NewBehaviourScript7 : MonoBehaviour 
{
private string level;
public GameObject RockPickup1;
public GameObject RockPickup2;
public GameObject RockPickup3;
public GameObject RockPickup4;
public GameObject RockPickup5;
public GameObject ShieldPickup1;
public GameObject ShieldPickup2;
public GameObject ShieldPickup3;
public GameObject ShieldPickup4;
public GameObject ShieldPickup5;
public GameObject SpeedPickup1;
public GameObject SpeedPickup2;
public GameObject SpeedPickup3;
public GameObject SpeedPickup4;
public GameObject SpeedPickup5;
public void  Start (){
 // The scene name is stored here so that LoadNextLevelRoutine can reload this same scene later.
 level=Application.loadedLevelName;
 PlayerPrefs.SetInt("nivhp",0);
// One rock pickup is added per 20 points of "rock1"; for example, 45 activates the first two and
// 100 activates all five.
if (PlayerPrefs.GetInt("rock1") >19) RockPickup1.active=true;
if (PlayerPrefs.GetInt("rock1") >39) RockPickup2.active=true;
if (PlayerPrefs.GetInt("rock1") >59) RockPickup3.active=true;
if (PlayerPrefs.GetInt("rock1") >79) RockPickup4.active=true;
if (PlayerPrefs.GetInt("rock1") >99) RockPickup5.active=true;
// The "shield" count activates that many shield pickups, up to five.
if (PlayerPrefs.GetInt("shield") > 0) ShieldPickup1.active=true;
if (PlayerPrefs.GetInt("shield") > 1) ShieldPickup2.active=true;
if (PlayerPrefs.GetInt("shield") > 2) ShieldPickup3.active=true;
if (PlayerPrefs.GetInt("shield") > 3) ShieldPickup4.active=true;
if (PlayerPrefs.GetInt("shield") > 4) ShieldPickup5.active=true;
// Speed pickups also activate their children recursively, and there are three at most.
if (PlayerPrefs.GetInt("speed") > 0) {SpeedPickup1.active=true; 
                                      SpeedPickup1.SetActiveRecursively(true);}
if (PlayerPrefs.GetInt("speed") > 1) {SpeedPickup2.active=true; 
                                      SpeedPickup2.SetActiveRecursively(true);}
if (PlayerPrefs.GetInt("speed") > 2) {SpeedPickup3.active=true; 
                                      SpeedPickup3.SetActiveRecursively(true);}
}
public void  OnReset (){
}
public IEnumerator LoadNextLevelRoutine (){
 yield return new WaitForSeconds (2);
		 Destroy(gameObject);
 // Fewer than 1 life sends the player to "kraj"; otherwise the scene recorded in Start is
 // reloaded.
 if (PlayerPrefs.GetInt("lives") < 1) Application.LoadLevel("kraj"); 
 else Application.LoadLevel (level);
 Destroy(gameObject);
}
}
