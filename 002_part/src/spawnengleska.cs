/*
 * Runs one mission of a wave-shooting level. Start reads the saved level and retry count from
 * PlayerPrefs, sets the sky, and starts either a scripted spawn coroutine for levels 1 to 15 or an
 * endless random one for later levels. The spawn coroutines instantiate enemi prefabs at the
 * pozicije point that Update picks each frame, and they set texvr, which OnGUI turns into a
 * blinking threat icon. Hits reported through pogodak lower the remaining count shown on screen.
 * Update watches that count and starts uspeh (win, advance nivo, load pocetak) on scripted levels,
 * or FailMission past level 15. The coroutines share these fields and rely on the LevelWon and
 * MissionResult flags so that each outcome is acted on once.
 */
using UnityEngine;
using System.Collections;

using System.Collections.Generic;

[System.Serializable]
public class spawnengleska : MonoBehaviour
{
	public int broj=2;
	public Transform[] enemi;
public Transform[] pozicije;
public Texture[] ThreatTextures;
public GUISkin skin;
/// <summary>
/// Index of the spawn point, redrawn every frame by Update, so each spawn lands on whichever point
/// was drawn that frame.
/// </summary>
public int RandomIndex;
public int pogoda;
public int LevelNumber;
/// <summary>
/// Hits required for levels 1 to 15, indexed by LevelNumber-1: level 9 reads pogoci[8] = 12.
/// </summary>
int[] pogoci;
/// <summary>
/// Remaining hits shown on scripted levels. Past 15 it counts down from brojran, and Update fails
/// the mission once it drops below 1.
/// </summary>
int pogodak1;
/// <summary>
/// Delay before each random spawn; it starts at the field's value and is redrawn after every spawn.
/// </summary>
public float vreran = 2f;
int brojran = 1;
/// <summary>
/// Score past level 15: the counter shown in OnGUI, the pace input for nivoran1 and the value
/// FailMission saves.
/// </summary>
public int pogodaks;
/// <summary>
/// 0 while playing, 1 after FailMission, 2 after uspeh; OnGUI and Update branch on it.
/// </summary>
public int MissionResult;
public int LevelWon;
public int font = 20;
public int texvr = 4;
public int olaks;
int introDone;
int showMedal; 
/// <summary>
/// While 1 the threat icon is hidden; BlinkRoutine toggles it.
/// </summary>
public int BlinkOn;
public int SpareCounter =4;
public Texture texpau;
	public Texture texpla;
/// <summary>
/// 0 running, 1 paused; it selects which of the two pause buttons OnGUI draws.
/// </summary>
public int pauza;
public Material[] oblacno;
public Material SkyMaterial;
public Texture medal;
	public Texture FlashTexture;
	public Texture bang;


	
public void Start ()
{

// Fifteen entries, one per scripted level; the <16 and >15 checks across this class assume exactly
// this count.
pogoci = new int[] {5,5,3,3,6,7,11,6,12,9,6,6,8,10,9};
		// A stored 0 is written back as 0, so at most this stores the key explicitly.
		if (PlayerPrefs.GetInt ("lako")==0) 
			PlayerPrefs.SetInt ("lako",0); 
		// olaks is read before the increment below: the first start after a win (uspeh writes 0)
		// gets olaks 0, and each later start adds 1 up to 5. Scripted waits add 2*olaks seconds,
		// so at 5 each gap is 10 seconds longer.
		olaks = PlayerPrefs.GetInt("lako");
			
			if (PlayerPrefs.GetInt ("lako")<5)
			PlayerPrefs.SetInt ("lako", PlayerPrefs.GetInt ("lako")+1); 
			

		// A missing or zero nivo counts as level 1.
		if (PlayerPrefs.GetInt("nivo")==0)
			PlayerPrefs.SetInt("nivo",1);
		LevelNumber = PlayerPrefs.GetInt("nivo");

		// Only the listed levels change the skybox; these branches read oblacno[0] to [2]. Every
		// other level keeps the current skybox and gets grey emission of 0.3.
		if (LevelNumber ==2) {RenderSettings.skybox = oblacno[0];
		SkyMaterial.SetColor("_Emission",new Vector4(0.2f,0.16f,0.16f,1));}
		else if (LevelNumber ==3) 
		{RenderSettings.skybox = oblacno[1];
			SkyMaterial.SetColor("_Emission",new Vector4(0.15f,0.07f,0.07f,1));}
		else if (LevelNumber ==6) 
		{RenderSettings.skybox = oblacno[1];SkyMaterial.SetColor("_Emission",new Vector4(0.12f,0.1f,0.1f,1));}
		else if (LevelNumber ==9) 
		{RenderSettings.skybox = oblacno[2];SkyMaterial.SetColor("_Emission",new Vector4(0.5f,0.5f,0.5f,1));}
		else if (LevelNumber ==10) 
		{RenderSettings.skybox = oblacno[1];SkyMaterial.SetColor("_Emission",new Vector4(0.12f,0.1f,0.1f,1));}
		else if (LevelNumber ==12) 
		{RenderSettings.skybox = oblacno[0];SkyMaterial.SetColor("_Emission",new Vector4(0.12f,0.1f,0.1f,1));}
		else if (LevelNumber ==14) 
		{RenderSettings.skybox = oblacno[2];SkyMaterial.SetColor("_Emission",new Vector4(0.5f,0.5f,0.5f,1));}
		else SkyMaterial.SetColor("_Emission",new Vector4(0.3f,0.3f,0.3f,1));
		
	
		// Levels 1 to 15 play their scripted wave; the levels past them play nivoran1.
		if (LevelNumber<16){
			// Starting at the full requirement makes the counter show the total before any hit.
			pogodak1 = pogoci[LevelNumber-1];
			// The coroutine is started by name, so nivo1 to nivo15 must keep exactly those names
			// or the level will not start.
			StartCoroutine("nivo"+LevelNumber);
		}
		else {
			StartCoroutine( nivoran1());
	// nivoran1 loops a fixed 1000 times and never reads brojran, so this range only feeds the
	// remaining-hit count pogodak uses past level 15, and the mission ends when it reaches 0.
	// Random.Range with ints excludes the upper bound: level 20 gives 14, 15 or 16.
	brojran= Random.Range(LevelNumber-6,LevelNumber-3);
		pogodak1 = brojran;
		int ra = Random.Range(0,4);
		// Levels past 15 get a random one of oblacno[0..3]; oblacno needs at least four entries.
		// The _Emission colour set above is kept.
		RenderSettings.skybox = oblacno[ra];
	}	
		
	}
	

/// <summary>
/// The parameter broj hides the broj field. On levels 1 to 15, pogoda totals the hits and the
/// remainder is clamped at 0: level 4 needs 3, so hits of 2 and 2 give 3-4 = -1, shown as 0.
/// </summary>
public void pogodak(int broj)
{if (LevelNumber<16)
{pogoda+=broj;	pogodak1 = pogoci[LevelNumber-1]-pogoda; if (pogodak1<0) pogodak1 = 0;}
	if (LevelNumber>15)
	{
		// Past 15 the remainder is not clamped, and pogodaks gets the same hits as the score.
		pogoda+=broj;pogodak1 = brojran-pogoda;
		pogodaks+=broj;
	}
}	



public void Update()
{
	// Random.Range with ints excludes 5, so spawns only use pozicije[0] to [4]; the array needs at
	// least five entries.
	RandomIndex = Random.Range(0,5);
if (LevelNumber<16)
	{
		// This is pogoda >= requirement. While it holds, a new uspeh starts every frame, and
		// LevelWon inside uspeh keeps the level advance to once. In the branch below,
		// MissionResult==0 limits FailMission to one start. It also blocks a failure after winning
		// level 15: uspeh raises LevelNumber to 16 while pogodak1 is 0, but MissionResult is
		// already 2.
		if (pogoda>pogoci[LevelNumber-1]-1)
		StartCoroutine( uspeh());
	}
	else if (pogodak1<1 && MissionResult==0)
		StartCoroutine(FailMission());
	

}

/// <summary>
/// Spawns brojran random entries, pacing its gaps by LevelNumber.
/// </summary>
IEnumerator nivoran()
	{
		int entry4Spawned =0;
		for ( int i=0;i<brojran;i++)
		{
		// nep1 ranges over 0 to 14, so enemi needs 15 entries.
		int nep1 = Random.Range(0,15);
		
			yield return new WaitForSeconds(vreran);
		// Entry 4 spawns at most once per run; any later draw of 4 spawns entry 5 instead.
		if (entry4Spawned==0 || nep1!=4)
			Instantiate (enemi[nep1], pozicije[RandomIndex].position, pozicije[RandomIndex].rotation);
		else Instantiate (enemi[5], pozicije[RandomIndex].position,pozicije[RandomIndex].rotation);
		if (nep1==4)
			entry4Spawned = 1;
		
		// texvr takes the drawn index, so only draws of 0, 1 or 2 show a threat icon in OnGUI.
		texvr = nep1;
		int pace =LevelNumber;
		if (pace>40)
				pace = 40;
	
		// pace/2 is integer division, so the upper bound falls in whole steps: level 10 gives 2 to
		// 19 seconds, and the cap of 40 keeps it at 4 or more.
		vreran = Random.Range(2.0f,24.0f-pace/2);
		}

	}

	/// <summary>
	/// Same spawn rules as nivoran, but it runs for up to 1000 spawns and paces by score instead of
	/// level.
	/// </summary>
	IEnumerator nivoran1()
	{
		int entry4Spawned =0;
		for ( int i=0;i<1000;i++)
		{
			int nep1 = Random.Range(0,15);
			
			yield return new WaitForSeconds(vreran);
			if (entry4Spawned==0 || nep1!=4)
				Instantiate (enemi[nep1], pozicije[RandomIndex].position, pozicije[RandomIndex].rotation);
			else Instantiate (enemi[5], pozicije[RandomIndex].position,pozicije[RandomIndex].rotation);
			if (nep1==4)
				entry4Spawned = 1;
			
			texvr = nep1;
			// With 0 points pace is 12, giving waits of 2 to 18 seconds. From 28 points the cap of
			// 40 gives 24-20 = 4, so waits run from 2 to 4 seconds.
			int pace =12+ pogodaks;
			if (pace>40)
				pace = 40;
			
			vreran = Random.Range(2.0f,24.0f-pace/2);
		}
		
	}


	
/// <summary>
/// OnGUI can run several times per frame, so each StartCoroutine below may start several copies.
/// </summary>
public void OnGUI()
{

	GUI.skin = skin;
	skin.label.fontSize = font;
	
	
	
	string texti;
	// ToString("f0") on an int prints the plain number. The counter shows remaining hits on
	// scripted levels and the score after them.
	if (LevelNumber<16) texti = pogodak1.ToString("f0");
		else texti = pogodaks.ToString("f0");
		GUI.Label(new Rect(3*Screen.width/6, Screen.height/100, Screen.width/6, Screen.height/8), texti);
	
	
	// Both buttons share one rect, and pauza chooses which is drawn. A near-zero timeScale stalls
	// every WaitForSeconds here, because they use scaled time. The spawn, blink and result
	// coroutines therefore wait until resume.
	if (pauza==0 && GUI.Button(new Rect(12*Screen.width/13, Screen.height/53, Screen.width/14, Screen.width/16), string.Empty,"pauseii"))
		{
		pauza=1;
		Time.timeScale = 0.000001f;
			GetComponent<AudioSource>().Stop();
		}
	if (pauza==1 && GUI.Button(new Rect(12*Screen.width/13, Screen.height/53, Screen.width/14, Screen.width/16), string.Empty,"pause<"))
	{
		pauza=0;
		Time.timeScale =1f;
		GetComponent<AudioSource>().Play();
	}
	
	if (pauza==1)
		GUI.Label(new Rect(Screen.width/4, Screen.height/3, Screen.width/2, Screen.height/2), "PAUSE");
	
	
	
	// FailMission zeroes and restores font, so this label flickers, and uspeh=2 is written only
	// while it is visible.
	if (MissionResult==1) {
		if ( font>0)
		{
		GUI.Label(new Rect(Screen.width/4, Screen.height/3, Screen.width/2, Screen.height/2), "Mission Failed");
		PlayerPrefs.SetInt ("uspeh", 2);}
		}
	// uspeh is rewritten as 1 on every GUI call while MissionResult is 2.
	if (MissionResult==2)
	{GUI.Label(new Rect(Screen.width/4, Screen.height/3, Screen.width/2, Screen.height/2), "Mission Complete");
		PlayerPrefs.SetInt ("uspeh", 1);
		}

	
		// showMedal is set only by uspeh.
		if (showMedal==1)
		GUI.DrawTexture(new Rect(Screen.width/2,Screen.height/4,Screen.height/2,Screen.height/2), medal);
	
	// Only texvr 0, 1 and 2 draw an icon; 3, 4 and 5 draw nothing, and 4 is the resting value
	// BlinkRoutine restores. Each GUI call while BlinkOn is 0 starts another BlinkRoutine, so
	// several copies may run, each offset by its start time.
	if (texvr==0 && BlinkOn==0) {
	GUI.DrawTexture(new Rect(Screen.width/4, 1*Screen.height/80, Screen.height/6, Screen.height/6), ThreatTextures[0]);
		StartCoroutine(BlinkRoutine());}
	if (texvr==1 && BlinkOn==0)  {
		GUI.DrawTexture(new Rect(Screen.width/4, 1*Screen.height/80, Screen.height/6, Screen.height/6), ThreatTextures[1]);
		StartCoroutine(BlinkRoutine());}
	if (texvr==2 && BlinkOn==0)  {
		GUI.DrawTexture(new Rect(Screen.width/4, 1*Screen.height/80, Screen.height/6, Screen.height/6), ThreatTextures[2]);
		StartCoroutine(BlinkRoutine());}
	
	
	
	// On level 1 the intro images show for 4 seconds after the first GUI event. introDone is what
	// ends them.
	if (LevelNumber==1 && introDone==0) 
		{
		GUI.DrawTexture(new Rect(Screen.width/2,0,Screen.width/2,Screen.height), FlashTexture);
		GUI.DrawTexture(new Rect(0,Screen.height/10,Screen.width/2,Screen.height/1.2f),bang);
			StartCoroutine(ShowIntroFlash());
		}
	
}

/// <summary>
/// Each copy started while introDone is 0 sets it after 4 seconds; later copies write the same
/// value.
/// </summary>
IEnumerator ShowIntroFlash()
	{
	yield return new WaitForSeconds(4);
		introDone=1;
		
		}
/// <summary>
/// The icon is visible for three 0.3-second spans separated by hidden ones. It is then hidden, and
/// texvr 4 clears it, about 1.5 seconds in. After 0.1 more seconds BlinkOn returns to 0 for the
/// next icon a spawn sets. A spawn during the blink swaps the icon, which this ending then clears.
/// </summary>
IEnumerator BlinkRoutine()
	{
		yield return new WaitForSeconds(0.3f);
		BlinkOn = 1;
		yield return new WaitForSeconds(0.3f);
		BlinkOn = 0;
		yield return new WaitForSeconds(0.3f);
		BlinkOn = 1;
		yield return new WaitForSeconds(0.3f);
		BlinkOn = 0;
		yield return new WaitForSeconds(0.3f);
		BlinkOn = 1;
		texvr = 4;
		yield return new WaitForSeconds(0.1f);
		BlinkOn = 0;
		
		}


IEnumerator uspeh()
{ PlayerPrefs.SetInt ("lako", 0);
	MissionResult = 2;
	if (LevelWon==0)
	{
		// LevelNumber follows the new nivo, so Update now compares pogoda against the next level's
		// requirement; LevelWon keeps any repeat from advancing again.
		PlayerPrefs.SetInt("nivo",  PlayerPrefs.GetInt("nivo")+1);
		LevelWon =1;
		LevelNumber = PlayerPrefs.GetInt("nivo");
	
		PlayerPrefs.SetInt ("pobeda", 1);

		yield return new WaitForSeconds (0.5f);
		// The medal needs nivo1 to equal the level just won: winning level 7 with nivo1 7 gives
		// 7+1 = LevelNumber 8.
		if (PlayerPrefs.GetInt("medalja")==1 && PlayerPrefs.GetInt("nivo1")+1==LevelNumber)
			{
				PlayerPrefs.SetInt("zlato", PlayerPrefs.GetInt("zlato")+1);
				showMedal = 1;
			}
			yield return new WaitForSeconds (2.5f);
		// The scene loads about 3 seconds after the win, 0.5 plus 2.5.
		Application.LoadLevel("pocetak");
	}
}
IEnumerator FailMission()
{
		

	MissionResult = 1;
	
	// font runs 0, 0, h/8, 0, h/8, 0, h/8 in 0.1-second steps; at 800 pixels high h/8 is 100. The
	// Mission Failed label hides whenever font is 0.
	font = 0;
	yield return new WaitForSeconds(0.1f);
	font = 0;
	yield return new WaitForSeconds(0.1f);
	font = Screen.height/8;
	yield return new WaitForSeconds(0.1f);
	font = 0;
	yield return new WaitForSeconds(0.1f);
	font = Screen.height/8;
	yield return new WaitForSeconds(0.1f);
	font = 0;
	yield return new WaitForSeconds(0.1f);
	font = Screen.height/8;

	// Scripted levels return to pocetak; later levels load pocetakeng16 and save the score.
	if (!(LevelNumber>15)) Application.LoadLevel("pocetak"); else 
		{Application.LoadLevel("pocetakeng16");
			
			
		// The score goes to hsengm when oruzje is 1 and to hsenga otherwise; the key is
		// overwritten, not compared.
		if (PlayerPrefs.GetInt ("oruzje") == 1) PlayerPrefs.SetInt ("hsengm", pogodaks);
			else PlayerPrefs.SetInt ("hsenga", pogodaks);
		}
	
	}

/// <summary>
/// Scripted waves wait 2 seconds and then spawn with gaps that each grow by 2*olaks: olaks 0 spawns
/// at 2, 11, 20 and 29 seconds, olaks 5 at 2, 21, 40 and 59. Only the first two spawns here set
/// texvr.
/// </summary>
IEnumerator nivo1()
{
		

		yield return new WaitForSeconds(2);
	
	Instantiate (enemi[0], pozicije[RandomIndex].position, pozicije[RandomIndex].rotation);
	texvr = 0;

	yield return new WaitForSeconds(9+2*olaks);

	
	Instantiate (enemi[0], pozicije[RandomIndex].position, pozicije[RandomIndex].rotation);
	texvr = 0;
	yield return new WaitForSeconds(9+2*olaks);
	
	
	Instantiate (enemi[0], pozicije[RandomIndex].position, pozicije[RandomIndex].rotation);
	
	
	yield return new WaitForSeconds(9+2*olaks);
		
			Instantiate (enemi[0], pozicije[RandomIndex].position, pozicije[RandomIndex].rotation);
		
		
	}

IEnumerator nivo2() 
{
	yield return new WaitForSeconds(2);
	
	Instantiate (enemi[2], pozicije[RandomIndex].position, pozicije[RandomIndex].rotation);
	texvr = 0;
	
	yield return new WaitForSeconds(9+2*olaks);
	
	Instantiate (enemi[2], pozicije[RandomIndex].position, pozicije[RandomIndex].rotation);
	texvr = 0;
	yield return new WaitForSeconds(12+2*olaks);
	
	
	Instantiate (enemi[2], pozicije[RandomIndex].position, pozicije[RandomIndex].rotation);
	texvr = 0;

	
}


IEnumerator nivo3() 
{
	yield return new WaitForSeconds(2);
	
	Instantiate (enemi[2], pozicije[RandomIndex].position, pozicije[RandomIndex].rotation);
	texvr = 0;
	
	yield return new WaitForSeconds(7+2*olaks);
	
	Instantiate (enemi[0], pozicije[RandomIndex].position, pozicije[RandomIndex].rotation);
	texvr = 0;
	yield return new WaitForSeconds(10+2*olaks);
	
	Instantiate (enemi[2], pozicije[RandomIndex].position, pozicije[RandomIndex].rotation);
	texvr = 0;
	yield return new WaitForSeconds(3+2*olaks);
	
	Instantiate (enemi[2], pozicije[RandomIndex].position, pozicije[RandomIndex].rotation);
	texvr = 0;
	yield return new WaitForSeconds(5+2*olaks);
	
	
	// texvr 5 draws no icon, so this spawn comes without a warning.
	Instantiate (enemi[5], pozicije[RandomIndex].position, pozicije[RandomIndex].rotation);
	texvr = 5;
	yield return new WaitForSeconds(15+2*olaks);
	
	Instantiate (enemi[0], pozicije[RandomIndex].position, pozicije[RandomIndex].rotation);
	texvr = 0;
}

IEnumerator nivo4() 
{
	yield return new WaitForSeconds(2);
	
	Instantiate (enemi[2], pozicije[RandomIndex].position, pozicije[RandomIndex].rotation);
	texvr = 2;
	
	yield return new WaitForSeconds(5+2*olaks);
	
	Instantiate (enemi[2], pozicije[RandomIndex].position, pozicije[RandomIndex].rotation);
	texvr = 2;
	yield return new WaitForSeconds(6+2*olaks);
	
	Instantiate (enemi[5], pozicije[RandomIndex].position, pozicije[RandomIndex].rotation);
	texvr = 5;
	yield return new WaitForSeconds(5+2*olaks);
	
	Instantiate (enemi[1], pozicije[RandomIndex].position, pozicije[RandomIndex].rotation);
	texvr = 1;
	yield return new WaitForSeconds(15+2*olaks);
	
	Instantiate (enemi[2], pozicije[RandomIndex].position, pozicije[RandomIndex].rotation);
	texvr = 2;
	yield return new WaitForSeconds(5+2*olaks);
	
	Instantiate (enemi[1], pozicije[RandomIndex].position, pozicije[RandomIndex].rotation);
	texvr = 1;
	yield return new WaitForSeconds(14+2*olaks);
	
	Instantiate (enemi[2], pozicije[RandomIndex].position, pozicije[RandomIndex].rotation);
	texvr = 2;
	
	
}

IEnumerator nivo5() 
{ 
	
	// Unlike the other waves, the opening wait here also grows with olaks.
	yield return new WaitForSeconds(2+2*olaks);
	
	Instantiate (enemi[0], pozicije[RandomIndex].position, pozicije[RandomIndex].rotation);
	texvr = 0;
	
	yield return new WaitForSeconds(24+2*olaks);
	
	Instantiate (enemi[0], pozicije[RandomIndex].position, pozicije[RandomIndex].rotation);
	texvr = 0;
}

IEnumerator nivo6() 
{
	yield return new WaitForSeconds(2);
	
	Instantiate (enemi[2], pozicije[RandomIndex].position, pozicije[RandomIndex].rotation);
	texvr = 0; 
	
	yield return new WaitForSeconds(15+2*olaks);
	
	Instantiate (enemi[2], pozicije[RandomIndex].position, pozicije[RandomIndex].rotation);
	texvr = 0;
	yield return new WaitForSeconds(10+2*olaks);
	
	Instantiate (enemi[2], pozicije[RandomIndex].position, pozicije[RandomIndex].rotation);
	texvr = 0;
	yield return new WaitForSeconds(9+2*olaks);
	
	Instantiate (enemi[5], pozicije[RandomIndex].position, pozicije[RandomIndex].rotation);
	texvr = 5;
	
	
	
	yield return new WaitForSeconds(12+2*olaks);
	
	
	Instantiate (enemi[2], pozicije[RandomIndex].position, pozicije[RandomIndex].rotation);
	texvr = 0;
	
	yield return new WaitForSeconds(5+2*olaks);
	
	Instantiate (enemi[5], pozicije[RandomIndex].position, pozicije[RandomIndex].rotation);
	texvr = 5;
	
	yield return new WaitForSeconds(15+2*olaks);
	
	
	Instantiate (enemi[2], pozicije[RandomIndex].position, pozicije[RandomIndex].rotation);
	texvr = 0;
	
}

IEnumerator nivo7() 
{
	
	yield return new WaitForSeconds(2);
	
	Instantiate (enemi[0], pozicije[RandomIndex].position, pozicije[RandomIndex].rotation);
	texvr = 2;
	
	yield return new WaitForSeconds(7+2*olaks);
	
	Instantiate (enemi[2], pozicije[RandomIndex].position, pozicije[RandomIndex].rotation);
	texvr = 2;
	yield return new WaitForSeconds(9+2*olaks);
	
	Instantiate (enemi[5], pozicije[RandomIndex].position, pozicije[RandomIndex].rotation);
	texvr = 5;
	
	yield return new WaitForSeconds(15+2*olaks);
	
	Instantiate (enemi[0], pozicije[RandomIndex].position, pozicije[RandomIndex].rotation);
	
	texvr = 2;
	yield return new WaitForSeconds(15+2*olaks);
	
	Instantiate (enemi[2], pozicije[RandomIndex].position, pozicije[RandomIndex].rotation);
	texvr = 2;
	yield return new WaitForSeconds(3+2*olaks);
	
	Instantiate (enemi[5], pozicije[RandomIndex].position, pozicije[RandomIndex].rotation);
	texvr = 5;
	yield return new WaitForSeconds(4+2*olaks);
	
	Instantiate (enemi[2], pozicije[RandomIndex].position, pozicije[RandomIndex].rotation);
	texvr = 2;
	
}


IEnumerator nivo8() 
{
	

	yield return new WaitForSeconds(2);
	
	Instantiate (enemi[3], pozicije[RandomIndex].position, pozicije[RandomIndex].rotation);
	texvr = 0;
	
	yield return new WaitForSeconds(15+2*olaks);
	
	Instantiate (enemi[3], pozicije[RandomIndex].position, pozicije[RandomIndex].rotation);
	texvr = 0;
	yield return new WaitForSeconds(5+2*olaks);
	
	Instantiate (enemi[2], pozicije[RandomIndex].position, pozicije[RandomIndex].rotation);
	texvr = 0;
	yield return new WaitForSeconds(10+2*olaks);
	
	Instantiate (enemi[3], pozicije[RandomIndex].position, pozicije[RandomIndex].rotation);
	texvr = 0;
	yield return new WaitForSeconds(15+2*olaks);
	Instantiate (enemi[2], pozicije[RandomIndex].position, pozicije[RandomIndex].rotation);
	texvr = 0;
	yield return new WaitForSeconds(10+2*olaks);
	
	
	Instantiate (enemi[3], pozicije[RandomIndex].position, pozicije[RandomIndex].rotation);
	texvr = 0;
	

	
}

IEnumerator nivo9() 
{
	

	yield return new WaitForSeconds(2);
	
	Instantiate (enemi[1], pozicije[RandomIndex].position, pozicije[RandomIndex].rotation);
	texvr = 1;
	
	yield return new WaitForSeconds(5+2*olaks);
	
	Instantiate (enemi[0], pozicije[RandomIndex].position, pozicije[RandomIndex].rotation);
	texvr = 0;
	yield return new WaitForSeconds(15+2*olaks);
	
	Instantiate (enemi[1], pozicije[RandomIndex].position, pozicije[RandomIndex].rotation);
	texvr = 1;
	yield return new WaitForSeconds(10+2*olaks);
	
	Instantiate (enemi[0], pozicije[RandomIndex].position, pozicije[RandomIndex].rotation);
	texvr = 0;
	yield return new WaitForSeconds(15+2*olaks);
	
	Instantiate (enemi[1], pozicije[RandomIndex].position, pozicije[RandomIndex].rotation);
	texvr = 1;
	yield return new WaitForSeconds(10+2*olaks);
	
	Instantiate (enemi[0], pozicije[RandomIndex].position, pozicije[RandomIndex].rotation);
	texvr = 0;
	
}

IEnumerator nivo10() 
{ 
	yield return new WaitForSeconds(2);
	
	Instantiate (enemi[2], pozicije[RandomIndex].position, pozicije[RandomIndex].rotation);
	texvr = 0;
	
	yield return new WaitForSeconds(7+2*olaks);
	
	Instantiate (enemi[2], pozicije[RandomIndex].position, pozicije[RandomIndex].rotation);
	texvr = 0;
	yield return new WaitForSeconds(5+2*olaks);
	
	Instantiate (enemi[2], pozicije[RandomIndex].position, pozicije[RandomIndex].rotation);
	texvr = 0;
	yield return new WaitForSeconds(10+2*olaks);
	
	Instantiate (enemi[2], pozicije[RandomIndex].position, pozicije[RandomIndex].rotation);
	
	texvr = 0;
	yield return new WaitForSeconds(3+2*olaks);
	
	Instantiate (enemi[2], pozicije[RandomIndex].position, pozicije[RandomIndex].rotation);
	texvr = 0;
	yield return new WaitForSeconds(10+2*olaks);
	
	Instantiate (enemi[2], pozicije[RandomIndex].position, pozicije[RandomIndex].rotation);
	texvr = 0;
	yield return new WaitForSeconds(3+2*olaks);
	
	Instantiate (enemi[2], pozicije[RandomIndex].position, pozicije[RandomIndex].rotation);
	texvr = 0;
	yield return new WaitForSeconds(9+2*olaks);
	
	Instantiate (enemi[2], pozicije[RandomIndex].position, pozicije[RandomIndex].rotation);
	texvr = 0;
	yield return new WaitForSeconds(5+2*olaks);
	
	Instantiate (enemi[2], pozicije[RandomIndex].position, pozicije[RandomIndex].rotation);
	texvr = 0;
	
}


IEnumerator nivo11() 
{
	yield return new WaitForSeconds(2);
	
	// Entry 4 spawns at its own prefab Transform's position and rotation, not at a spawn point.
	Instantiate (enemi[4], enemi[4].position, enemi[4].rotation);
	texvr = 1;
	
	yield return new WaitForSeconds(8+2*olaks);
	
	Instantiate (enemi[2], pozicije[RandomIndex].position, pozicije[RandomIndex].rotation);
	texvr = 0;
	yield return new WaitForSeconds(6+2*olaks);
	
	Instantiate (enemi[2], pozicije[RandomIndex].position, pozicije[RandomIndex].rotation);
	texvr = 0;
	yield return new WaitForSeconds(10+2*olaks);
	
	Instantiate (enemi[2], pozicije[RandomIndex].position, pozicije[RandomIndex].rotation);
	texvr = 0;
	yield return new WaitForSeconds(11+2*olaks);
	
	Instantiate (enemi[2], pozicije[RandomIndex].position, pozicije[RandomIndex].rotation);
	texvr = 0;
	yield return new WaitForSeconds(7+2*olaks);
	
	Instantiate (enemi[2], pozicije[RandomIndex].position, pozicije[RandomIndex].rotation);
	texvr = 0;
	
	
}

IEnumerator nivo12() 
{
	yield return new WaitForSeconds(2);
	Instantiate (enemi[3], pozicije[RandomIndex].position, pozicije[RandomIndex].rotation);
	texvr = 0;
	
	yield return new WaitForSeconds(7+2*olaks);
	Instantiate (enemi[3], pozicije[RandomIndex].position, pozicije[RandomIndex].rotation);
	texvr = 0;
	yield return new WaitForSeconds(6+2*olaks);
	Instantiate (enemi[3], pozicije[RandomIndex].position, pozicije[RandomIndex].rotation);
	texvr = 0;
	yield return new WaitForSeconds(8+2*olaks);
	Instantiate (enemi[3], pozicije[RandomIndex].position, pozicije[RandomIndex].rotation);
	texvr = 0;
	yield return new WaitForSeconds(6+2*olaks);
	Instantiate (enemi[3], pozicije[RandomIndex].position, pozicije[RandomIndex].rotation);
	texvr = 0;
	yield return new WaitForSeconds(5+2*olaks);
	Instantiate (enemi[3], pozicije[RandomIndex].position, pozicije[RandomIndex].rotation);
	texvr = 0;
}

IEnumerator nivo13() 
{
	yield return new WaitForSeconds(2);
	Instantiate (enemi[0], pozicije[RandomIndex].position, pozicije[RandomIndex].rotation);
	texvr = 0;
	
	yield return new WaitForSeconds(11+2*olaks);
	Instantiate (enemi[3], pozicije[RandomIndex].position, pozicije[RandomIndex].rotation);
	texvr = 0;
	yield return new WaitForSeconds(8+2*olaks);
	Instantiate (enemi[0], pozicije[RandomIndex].position, pozicije[RandomIndex].rotation);
	texvr = 0;
	yield return new WaitForSeconds(11+2*olaks);
	Instantiate (enemi[3], pozicije[RandomIndex].position, pozicije[RandomIndex].rotation);
	texvr = 0;

}
IEnumerator nivo14() 
{
	yield return new WaitForSeconds(2);
	Instantiate (enemi[2], pozicije[RandomIndex].position, pozicije[RandomIndex].rotation);
	texvr = 0;
	
	yield return new WaitForSeconds(15+2*olaks);
	
	Instantiate (enemi[1], pozicije[RandomIndex].position, pozicije[RandomIndex].rotation);
	texvr = 1;
	yield return new WaitForSeconds(9+2*olaks);
	Instantiate (enemi[5], pozicije[RandomIndex].position, pozicije[RandomIndex].rotation);
	texvr = 5;
	yield return new WaitForSeconds(8+2*olaks);
	
	Instantiate (enemi[3], pozicije[RandomIndex].position, pozicije[RandomIndex].rotation);
	texvr = 0;
	yield return new WaitForSeconds(7+2*olaks);
	
	
	Instantiate (enemi[5], pozicije[RandomIndex].position, pozicije[RandomIndex].rotation);
	texvr = 5;
	yield return new WaitForSeconds(11+2*olaks);
	
	Instantiate (enemi[3], pozicije[RandomIndex].position, pozicije[RandomIndex].rotation);
	texvr = 0;
	yield return new WaitForSeconds(7+2*olaks);
	Instantiate (enemi[5], pozicije[RandomIndex].position, pozicije[RandomIndex].rotation);
	texvr = 5;
	
	
	yield return new WaitForSeconds(10+2*olaks);
	Instantiate (enemi[1], pozicije[RandomIndex].position, pozicije[RandomIndex].rotation);
	texvr = 1;
	yield return new WaitForSeconds(11+2*olaks);
	Instantiate (enemi[3], pozicije[RandomIndex].position, pozicije[RandomIndex].rotation);
	texvr = 0;
	yield return new WaitForSeconds(6+2*olaks);
	Instantiate (enemi[2], pozicije[RandomIndex].position, pozicije[RandomIndex].rotation);
	texvr = 0;


}

IEnumerator nivo15() 
{
	
	yield return new WaitForSeconds(2);
	Instantiate (enemi[0], pozicije[RandomIndex].position, pozicije[RandomIndex].rotation);
	texvr = 0;
	
	yield return new WaitForSeconds(15+2*olaks);
	
	// As in nivo11, entry 4 uses its own Transform's position rather than pozicije.
	Instantiate (enemi[4], enemi[4].position, enemi[4].rotation);
	texvr = 1;
	yield return new WaitForSeconds(10+2*olaks);
		Instantiate (enemi[3], pozicije[RandomIndex].position, pozicije[RandomIndex].rotation);
		texvr = 0;
	yield return new WaitForSeconds(11+2*olaks);
	
		Instantiate (enemi[3], pozicije[RandomIndex].position, pozicije[RandomIndex].rotation);
		texvr = 0;
	yield return new WaitForSeconds(8+2*olaks);
	Instantiate (enemi[2], pozicije[RandomIndex].position, pozicije[RandomIndex].rotation);
			texvr = 2;
	yield return new WaitForSeconds(8+2*olaks);
	Instantiate (enemi[2], pozicije[RandomIndex].position, pozicije[RandomIndex].rotation);
			texvr = 2;
	yield return new WaitForSeconds(6+2*olaks);

		Instantiate (enemi[2], pozicije[RandomIndex].position, pozicije[RandomIndex].rotation);
		texvr = 0;
}
	
	
	
}
