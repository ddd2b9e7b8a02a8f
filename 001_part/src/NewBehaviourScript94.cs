using UnityEngine;
using System.Collections;
using System;

public class NewBehaviourScript94 : MonoBehaviour
{
	public GUISkin skin;	
	
	public Texture novcic, dijamant, pozitiv;
	public int testiranje;
	public GameObject marks, mape, shop;
	public Texture[] avioikone;
	/// <summary>
	/// Holds two-digit codes, one per aircraft slot; each pair minus 10 picks an entry of
	/// avioikone, so "10" gives icon 0 and "15" gives icon 5.
	/// </summary>
	public String brparse = "";
	public int brojaviona, Row;
	public Texture texav;
	public int karma;
	
	/// <summary>
	/// Stays 0 until Start has waited one frame; the NEXT button is drawn only when it is 1.
	/// </summary>
	public int ShowNext;
	public Texture plus;

	/// <summary>
	/// Runs as a coroutine: it sets up stored values, then after a frame shows NEXT, and after
	/// seven more seconds may switch to the "ww4sin" scene.
	/// </summary>
	IEnumerator Start()
	{
		brojaviona = PlayerPrefs.GetInt ("brojaviona");
		// A stored string under two characters counts as missing, so it is replaced by sixty "10"
		// pairs, each of which draws icon 0.
		if (PlayerPrefs.GetString ("brparse").Length < 2) {
			PlayerPrefs.SetString ("brparse", "1010101010101010101010101010101010101010101010101010101010101010101010101010101010101010101010101010101010101010101010101010");
			PlayerPrefs.SetInt ("oavii", 1);
		}
		brparse = PlayerPrefs.GetString ("brparse");
		// Resets game speed here because this scene can be entered after play was slowed or
		// paused.
		Time.timeScale = 1;
		// A stored testiranje of 2 is advanced to 3 once, so the "aviii" flag is set only on that
		// first visit.
		if (PlayerPrefs.GetInt ("testiranje") == 2) {
			PlayerPrefs.SetInt ("testiranje", 3);
			PlayerPrefs.SetInt ("aviii", 1);
		}

		yield return null;

		ShowNext = 1;
		yield return new WaitForSeconds (7);

		// An Inspector value of 10 or more keeps the stored value from being read, so the
		// automatic scene switch below cannot happen.
		if (testiranje < 10)
			testiranje = PlayerPrefs.GetInt ("testiranje");
		if (testiranje == 1) {
			PlayerPrefs.SetInt ("singl", 1);
			Handheld.StartActivityIndicator ();
			Application.LoadLevel ("ww4sin");
		}
	}
   
	void OnGUI()
	{

		GUI.skin = skin;
		// Font sizes follow screen height; at 720 pixels the buttons use 51 and the labels 40.
		skin.button.fontSize=Screen.height/14;
		skin.label.fontSize=Screen.height/18;
			// The balances are read from PlayerPrefs on every GUI pass, so the rewards that Update
			// adds show up at once.
			GUI.Label(new Rect(Screen.width/20+Screen.height/7,Screen.height/139,Screen.width,Screen.height),PlayerPrefs.GetInt ("parice").ToString("f0"));
			GUI.DrawTexture(new Rect(Screen.width/20+0*Screen.height/7,Screen.height/139,Screen.height/10,Screen.height/10),novcic);
			GUI.Label(new Rect(Screen.width/3+Screen.height/7,Screen.height/139,Screen.width,Screen.height),PlayerPrefs.GetInt ("dijamant").ToString("f0"));
			GUI.DrawTexture(new Rect(Screen.width/3+0*Screen.height/7,Screen.height/139,Screen.height/10,Screen.height/10),dijamant);
		
		
		
			if (ShowNext == 1)
		if(GUI.Button(new Rect(4*Screen.width/5,7*Screen.height/8,Screen.width/6,Screen.height/9),"NEXT"))
			{Application.LoadLevel("brodovi");
				Handheld.StartActivityIndicator();
			}
		
		
		// The smaller size set here applies to every button drawn after this line in the same
		// pass.
		skin.button.fontSize=Screen.height/24;
		// Each menu button turns on its target object and turns this one off, which also stops
		// this OnGUI until the object is turned on again.
		if(GUI.Button(new Rect(Screen.width/65,6*Screen.height/10,Screen.width/6,Screen.height/18),"MARKINGS"))
		{marks.active=true;this.gameObject.active=false;}
		
		if(GUI.Button(new Rect(Screen.width/65,8*Screen.height/10,Screen.width/6,Screen.height/18),"MAPS"))
		{mape.active=true;this.gameObject.active=false;}
		
		if(GUI.Button(new Rect(Screen.width/65,4*Screen.height/10,Screen.width/6,Screen.height/18),"SHOP"))
		{shop.active=true;this.gameObject.active=false;}


			if (PlayerPrefs.GetInt ("vreal") == 0)

			if(GUI.Button(new Rect(Screen.width/65,5*Screen.height/10,Screen.width/6,Screen.height/18),"VR"))
			PlayerPrefs.SetInt ("vreal",1);
			
			if (PlayerPrefs.GetInt ("vreal") == 1) {

					if (GUI.Button (new Rect (Screen.width / 65, 5 * Screen.height / 10, Screen.width / 6, Screen.height / 18), "VR"))
						PlayerPrefs.SetInt ("vreal", 0);


					// The "auto" button is shown only while vreal is 1 and switches the stored
					// autofire flag between 0 and 1.
					if (PlayerPrefs.GetInt ("autofire") != 0)
					if (GUI.Button (new Rect (Screen.width / 5, 5 * Screen.height / 10, Screen.width / 12, Screen.height / 18), "auto"))
						PlayerPrefs.SetInt ("autofire", 0);


					if (PlayerPrefs.GetInt ("autofire") == 0)
					if (GUI.Button (new Rect (Screen.width / 5, 5 * Screen.height / 10, Screen.width / 12, Screen.height / 18), "auto"))
						PlayerPrefs.SetInt ("autofire", 1);
					
					// The plus texture marks autofire as on.
					if(PlayerPrefs.GetInt ("autofire") != 0)
					GUI.DrawTexture (new Rect (Screen.width / 5, 5 * Screen.height / 10, Screen.width / 12, Screen.height / 18), plus);


						GUI.DrawTexture (new Rect (Screen.width / 5.5f, 5 * Screen.height / 10, Screen.width / 8, Screen.height / 8), pozitiv);





				}
			

			if(GUI.Button(new Rect(Screen.width/65,9*Screen.height/10,Screen.width/6,Screen.height/18),"SCORES"))
					Application.LoadLevel("prekid");
	// The string is read again on each pass, so changes stored by other objects show up without
	// restarting the scene.
	brparse=PlayerPrefs.GetString("brparse");
			
		int a,barIcon;
	
	// Both conditions cap the bar at five icons; a string shorter than ten characters draws fewer.
	for(a=0;a<brparse.Length/2;a++){if(a<5)	{
			
			barIcon=int.Parse(brparse.Substring(2*a,2))-10;
			// Icon indexes 31 to 89 all map to icon 11, so the pair "45" (index 35) draws icon 11.
			if(barIcon>30 && barIcon<90)barIcon=11;
		GUI.DrawTexture(new Rect(3.5f*Screen.width/12+a*Screen.width/12,Screen.height- Screen.width/14,Screen.width/15,Screen.width/15),avioikone[barIcon]);
		    
	}}
	
		// The aircraft panel closes on X or five seconds after opening; X stops that timer, so it
		// cannot close a panel opened again.
		if(karma==0)
			if(GUI.Button(new Rect(Screen.width/2.7f+4*Screen.width/12,11.5f*Screen.height/14,Screen.height/14,Screen.height/14),"+"))
				{karma=1;StartCoroutine ("ClosePanelAfterDelay");}
		
	
	
		int b,panelIcon;
		if(karma==1){
			
			GUI.DrawTexture(new Rect(Screen.width/6.8f,Screen.height/3.5f,8.3f*Screen.width/12,Screen.width/3.2f),texav);

			if(GUI.Button(new Rect(Screen.width/6.5f+8.3f*Screen.width/12,Screen.height/3.8f,Screen.height/10,Screen.height/10),"X"))
				{
				karma=0;
				StopCoroutine ("ClosePanelAfterDelay");
			}
			
			// Draws brojaviona+2 icons, so brparse must hold at least that many pairs or Substring
			// throws.
			for(b=0;b<PlayerPrefs.GetInt("brojaviona")+2;b++){
				// Eight icons fit in a row; b = 9 gives row 1, column 1.
				Row=b/8;
	panelIcon=int.Parse(brparse.Substring(2*b,2))-10;
				if(panelIcon>30 && panelIcon<90)panelIcon=11;
		GUI.DrawTexture(new Rect(Screen.width/6.3f+(b-8*Row)*Screen.width/12,Screen.height/3+Row*Screen.width/12,Screen.width/12.5f,Screen.width/12.5f),avioikone[panelIcon]);
}

		}


		
	}

	/// <summary>
	/// It is started by name so that StopCoroutine with the same string can cancel it.
	/// </summary>
	IEnumerator ClosePanelAfterDelay()
	{
		yield return new WaitForSeconds(5);
		karma=0;
	}

	/// <summary>
	/// Each tier compares a counter with its stored copy, for example "jedan" and "jedan1", and
	/// grants coins and diamonds when the counter is higher.
	/// </summary>
	void Update()
	{
			// Setting the copy equal to the counter means each rise pays once; a rise of two steps
			// between frames still pays only one reward.
			if (PlayerPrefs.GetInt ("jedan") > PlayerPrefs.GetInt ("jedan1")) {
				
					PlayerPrefs.SetInt ("jedan1", PlayerPrefs.GetInt ("jedan"));
					PlayerPrefs.SetInt ("parice", PlayerPrefs.GetInt ("parice") + 50000);
				}


				if (PlayerPrefs.GetInt ("dva") > PlayerPrefs.GetInt ("dva1")) {
				
					PlayerPrefs.SetInt ("dva1", PlayerPrefs.GetInt ("dva"));
					PlayerPrefs.SetInt ("dijamant", PlayerPrefs.GetInt ("dijamant") + 10);
					PlayerPrefs.SetInt ("parice", PlayerPrefs.GetInt ("parice") + 30000);
				}
				if (PlayerPrefs.GetInt ("tri") > PlayerPrefs.GetInt ("tri1")) {
				
					PlayerPrefs.SetInt ("tri1", PlayerPrefs.GetInt ("tri"));
					PlayerPrefs.SetInt ("dijamant", PlayerPrefs.GetInt ("dijamant") + 22);
				
					PlayerPrefs.SetInt ("parice", PlayerPrefs.GetInt ("parice") + 70000);
				}
				if (PlayerPrefs.GetInt ("cetiri") > PlayerPrefs.GetInt ("cetiri1")) {
				
				PlayerPrefs.SetInt ("cetiri1", PlayerPrefs.GetInt ("cetiri"));
				PlayerPrefs.SetInt ("dijamant", PlayerPrefs.GetInt ("dijamant") + 60);
				
				PlayerPrefs.SetInt ("parice", PlayerPrefs.GetInt ("parice") + 170000);
				}
				if (PlayerPrefs.GetInt ("pet") > PlayerPrefs.GetInt ("pet1")) {
				
				PlayerPrefs.SetInt ("pet1", PlayerPrefs.GetInt ("pet"));
				PlayerPrefs.SetInt ("dijamant", PlayerPrefs.GetInt ("dijamant") + 140);
				
				PlayerPrefs.SetInt ("parice", PlayerPrefs.GetInt ("parice") + 400000);
				}
				if (PlayerPrefs.GetInt ("sest") > PlayerPrefs.GetInt ("sest1")) {
				
				PlayerPrefs.SetInt ("sest1", PlayerPrefs.GetInt ("sest"));
				PlayerPrefs.SetInt ("dijamant", PlayerPrefs.GetInt ("dijamant") + 300);
				
				PlayerPrefs.SetInt ("parice", PlayerPrefs.GetInt ("parice") + 900000);
				
				}
				if (PlayerPrefs.GetInt ("sedam") > PlayerPrefs.GetInt ("sedam1")) {
				
				PlayerPrefs.SetInt ("sedam1", PlayerPrefs.GetInt ("sedam"));
				PlayerPrefs.SetInt ("dijamant", PlayerPrefs.GetInt ("dijamant") + 700);
				
				PlayerPrefs.SetInt ("parice", PlayerPrefs.GetInt ("parice") + 2000000);
				
				}
	}
}
