/*
 * Runs the startup sequence. It shows the activity indicator and asks for an interstitial ad only
 * once the tutor pref is above 0. It then waits on a web request and 12 more seconds before
 * revealing the scene objects, and it adds the hand hint only while tutor is still 0. Update hides
 * the hand once trosak exceeds 2000.
 */
using UnityEngine;
using System.Collections;

public class startad : MonoBehaviour {

	public GameObject adObject;
	public GameObject brodovi;
	public GameObject lobanja;
	public GameObject handObject;
	public int adState;
	public int tutorialPhase;
	public Texture vrtex;
	
	IEnumerator Start()
	{
	
	
	Handheld.StartActivityIndicator();
	
	if (PlayerPrefs.GetInt("tutor") > 0) adObject.SendMessage("StartInterstitialAd");
	
   	WWW update_post    = new WWW("https://unity3d.com");
     	
     	yield return update_post;
 
 	// adState is 2 when the request finished without error and 3 otherwise.
 	if(string.IsNullOrEmpty(update_post.error)) adState = 2; else adState = 3;
 	
 	yield return new WaitForSeconds(12);
 	
	Handheld.StopActivityIndicator();
	 brodovi.active = true;
	 lobanja.active = true;
	 if (PlayerPrefs.GetInt("tutor") == 0)  handObject.active = true;
	
	}
	
	void Update()
	{
	
	if (PlayerPrefs.GetInt("trosak")>2000) 
	{
	 tutorialPhase = 2;
	 if (handObject) handObject.active = false;
	}
	
	
	}

	/// <summary>
	/// ShowAds reveals the same objects early and checks lobanja first. It never shows the hand.
	/// </summary>
	public void ShowAds()	
	{
	Handheld.StopActivityIndicator();
	 brodovi.active = true;
	 if (lobanja) lobanja.active = true;
	
	}
	
	void OnGUI()
	{
	if (tutorialPhase == 1)    GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height/7), vrtex);
	}
}
