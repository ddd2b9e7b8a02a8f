/*
 * Plays the end-of-match sequence: Start pays out coins from saved progress and the ScoreCounter
 * score, may raise the rank or grant a diamond, then halves time scale, hides the player and runs
 * a timed chain of explosions before loading "prekid". Stage, uspeh and BonusState, set as Start
 * goes, drive Update's motion and OnGUI's panels; viski is the label font size, reset to 0 so each
 * new panel's text grows again. Losing focus or pausing drops the network session and jumps to
 * "prekid" at once.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ResultScreen : MonoBehaviour {
	
	public GameObject ExplosionPrefab;
	public GameObject AltExplosionPrefab;
	public Transform meseks;
	public Transform meseks1;
	public Transform meseks2;
	public int Stage;
	public Transform brod;
	public float rot = 5;
	public float dole = 10;
	public GameObject mesec;
	public Texture BackgroundTexture;
	public Texture texpor;
	public Texture texgood;
	public int vreal;
	public int avio;
	public int uspeh;
	public Texture NewLevelTexture;
	public int nagrada = 1000;
	public int rankovov = 100;
	public int rank;
	public Transform CoinSpawn;
	public Transform dijamant;
	public GameObject mesusp;
	public Texture newrank;
	public Texture dika;
	public GUISkin skin;
	public float viski = 1;
	public int parke = 100;
	public int dijplus = 7;
	public int BonusState;
	public string nosacko = "srbija";
	public GameObject scor;
	
	public virtual void Awake(){
	}
	
	public virtual void OnApplicationFocus(bool hasFocus){
		if(!hasFocus){
			Network.Disconnect();
			MasterServer.UnregisterHost();
			Application.LoadLevel("prekid");
		}
	}
	
	public virtual void  OnApplicationPause(bool pauseStatus){
		if(pauseStatus){
			Network.Disconnect();
			MasterServer.UnregisterHost();
			Application.LoadLevel("prekid");
		}	
	}
	
	public virtual IEnumerator  Start (){
		scor = GameObject.Find("scor");
		int[] rankovi = new int[]{1200, 3500, 7000, 14000, 25000, 50000, 80000, 120000, 180000, 300000, 500000, 800000, 1200000, 1600000, 2000000, 2500000, 3500000, 8000000};
		viski = 0;
		int prot;
		
		// prot is the saved "protivnik" value minus the player's rank, used only when "avion" is
		// 1; otherwise it stays 0.
		if(PlayerPrefs.GetInt("avion") == 1)
			prot = PlayerPrefs.GetInt("protivnik") - PlayerPrefs.GetInt("rank");
		else
			prot = 0;
		rank = PlayerPrefs.GetInt("rank");
		// rank indexes rankovi, so it must lie in 0..17; rankovov is the "parice1" total needed to
		// leave that rank.
		rankovov = rankovi[rank];
		vreal = PlayerPrefs.GetInt("vreal");
		// When "avion" matches avio, only the score is paid (six coins per point), and the
		// background depends on whether parke, the gap between "parice" and "parice2", reaches
		// 3000.
		if(PlayerPrefs.GetInt("avion") == avio){
		 	PlayerPrefs.SetInt("parice", PlayerPrefs.GetInt("parice") + scor.GetComponent<ScoreCounter>().score * 6);
			parke = PlayerPrefs.GetInt("parice") - PlayerPrefs.GetInt("parice2");
			if(parke<3000) BackgroundTexture = texpor;
			else BackgroundTexture = texgood;		
		}
		
		else{
			PlayerPrefs.SetInt("tutor", 1);
		if(prot > 0){
		// Example: rank 0, prot 2, score 10 adds 1000+600+2000+60 = 3660 to "parice"; "parice1"
		// gets the same without the score part, 3600.
		PlayerPrefs.SetInt("parice", PlayerPrefs.GetInt("parice") + 1000+300*(rank+2) + 1000*prot + scor.GetComponent<ScoreCounter>().score * 6);
		PlayerPrefs.SetInt("parice1", PlayerPrefs.GetInt("parice1") + 1000+300*(rank+2) + 1000*prot);
		parke = PlayerPrefs.GetInt("parice") - PlayerPrefs.GetInt("parice2");
		}
		else{
		// At prot zero or below each point counts 500, so rank 0, prot -1 gives a base of
		// 1000+600-500 = 1100.
		PlayerPrefs.SetInt("parice", PlayerPrefs.GetInt("parice") + 1000+300*(rank+2) + 500*prot + scor.GetComponent<ScoreCounter>().score * 6);
		PlayerPrefs.SetInt("parice1", PlayerPrefs.GetInt("parice1") + 1000+300*(rank+2) + 500*prot);
		parke = PlayerPrefs.GetInt("parice") - PlayerPrefs.GetInt("parice2");
		}
		
		uspeh = 1;
		
		// The last rank, 17, is the highest: rankovi has no threshold past it.
		if(PlayerPrefs.GetInt("parice1")>=rankovov && rank < rankovi.Length - 1){
		PlayerPrefs.SetInt("rank", PlayerPrefs.GetInt("rank")+1);
		PlayerPrefs.SetInt("dijamant", PlayerPrefs.GetInt("dijamant")+rank+2);
		uspeh = 2;
		}
		else { 
		// Random.Range with ints excludes the top, so the chance is 1 in dijplus+rank, 1 in 7 at
		// rank 0 with the default.
		if(Random.Range(0,dijplus+rank) == 0){
		PlayerPrefs.SetInt("dijamant", PlayerPrefs.GetInt("dijamant")+1);
		BonusState = 4;
		}
		}
		// Disables brodudar on every object tagged nosacko, so their health bars and warnings stop
		// drawing.
		GameObject[] brodovii = GameObject.FindGameObjectsWithTag(nosacko);
			for(int i = 0; i < brodovii.Length; i++)
			if(brodovii[i].GetComponent<brodudar>())
				brodovii[i].GetComponent<brodudar>().enabled = false;
		}
		// WaitForSeconds uses scaled time, so at half speed the 7 seconds of waits below last
		// about 14 real seconds.
		Time.timeScale = 0.5f;
		mesec = GameObject.Find("mesec");
		mesec.GetComponent<mesecina>().enabled = false;
		
		GameObject plejo = GameObject.Find(PlayerPrefs.GetString("ime"));
		GameObject.Find("Spawn").active = false;
		if(plejo) plejo.active = false;
		yield return new WaitForSeconds(0.5f);
		Instantiate(ExplosionPrefab, meseks.position, transform.rotation);
		yield return new WaitForSeconds(0.8f);
		Instantiate(AltExplosionPrefab, meseks1.position, transform.rotation);
		yield return new WaitForSeconds(0.3f);
		
		Stage = 1;
		
		Instantiate(ExplosionPrefab, meseks2.position, transform.rotation);
		yield return new WaitForSeconds(1.3f);
		Instantiate(AltExplosionPrefab, meseks1.position, transform.rotation);
		
		// Stage 2 also lifts this object and shows the coin panel while uspeh is below 3.
		Stage = 2;
		if(uspeh>0) mesusp.active = true;
		yield return new WaitForSeconds(0.8f);
		Instantiate(AltExplosionPrefab, meseks.position, transform.rotation);
		yield return new WaitForSeconds(0.8f);
		// A rank-up moves on to the rank panel, which replaces the coin panel, and restarts the
		// font growth.
		if(uspeh>1){
	 	uspeh = 3;
		viski = 0;
		}
		// A won diamond (BonusState 4) switches on the "+1" diamond panel.
		if(BonusState>3){
		BonusState = 5;
		viski = 0;	
		}
		Instantiate(AltExplosionPrefab, meseks1.position, transform.rotation);
		yield return new WaitForSeconds(1f);
		yield return new WaitForSeconds(1.5f);
		Application.LoadLevel("prekid");
		Destroy(gameObject);
	}
	
	public virtual void Update (){
		if(Stage>0)
		brod.Rotate(rot*Time.deltaTime, 0, rot*Time.deltaTime*3);
		
		if(Stage==2)
		transform.Translate(0, dole*Time.deltaTime, 0);
	}
	
	public virtual void OnGUI (){
		GUI.skin = skin;
		skin.label.fontSize = (int) viski;
		// With vreal 0 panels fill the screen; otherwise they use only the left half.
		if(Stage == 2 && uspeh < 3){
			if(vreal == 0){
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), BackgroundTexture);
			GUI.Label(new Rect(Screen.width / 2, 2.5f * Screen.height / 10, Screen.height / 1.6f, Screen.height / 3), "+" + parke.ToString("f0"));
			}
			else {
			GUI.DrawTexture(new Rect(0, 0, Screen.width / 2, Screen.height), BackgroundTexture);
			GUI.Label(new Rect(Screen.width / 5, 2.5f * Screen.height / 10, Screen.height / 1.6f, Screen.height / 3), "+" + parke.ToString("f0"));
			}
			if(viski < Screen.height / 9)
			viski += Screen.height * Time.deltaTime / 10;
		}
		// In half-screen mode the rank panel draws nothing, though the font still grows.
		if(uspeh == 3){
			if(vreal == 0){
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), newrank);
			GUI.Label(new Rect(Screen.width / 2, 4.5f * Screen.height / 10, Screen.height / 1.6f, Screen.height / 3), "+" + (rank+2).ToString("f0"));
			}
			if(viski < Screen.height / 9)
			viski += Screen.height * Time.deltaTime / 10;
		}
		if(BonusState == 5){
			GUI.DrawTexture(new Rect(0, 0, Screen.width / 2, Screen.height), dika);
			GUI.Label(new Rect(Screen.width / 5, 4.5f * Screen.height / 10, Screen.height / 1.6f, Screen.height / 3), "+1");
			if(viski < Screen.height / 9)
			viski += Screen.height * Time.deltaTime / 10;
		}
	}
}
