/*
 * Runs the spawn screen for a carrier level. Start network-spawns the carrier chosen by the stored
 * nosac (100 to 102) and avion, and nearly freezes time. In single player it starts
 * SpawnFormations, which network-spawns the ships and planes stored in prefs. In multiplayer it
 * waits for Update to see more than one "mokro" object. While no "vatr" object exists, OnGUI draws
 * a grid of aircraft slots decoded from brparse and spawns the player once ceka is 0 and
 * ReadyToSpawn is 1. The shared fields ceka, kron, lala, jabuka, avprv, timok and upotreba hand
 * control between OnGUI and the coroutines.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class StartMenuGUI2 : MonoBehaviour {
	
	public GUISkin gSkin;
	public Texture2D backdrop;
	public Transform ExpertPrefab;
	public Transform StandardPrefab;
	public int Club = 1;
		public	GameObject helt;
	public Transform playerPrefab;
	public GameObject PrimaryCamera;
public GameObject camsr;
	public GameObject camglav;
	public GameObject camrad;
	public Transform AircraftPrefab;
	public Transform SeaAircraftPrefab;
	public int AircraftType;
	public int paus;
	public string playerName;
	public GameObject radar;
	public GameObject radarvel;
	public int ekspe;
	public int ceka =0;
	public Transform pocav;
		public Transform pocav1;
	public Transform poca;
	private bool isLoading = false;
	public int pause;
	
	public int vreal =0;
	public Texture vrtex;
	public Texture vrtex51;
	public int singl;
	public int conpl =3;
	public Transform[] CarrierSpawnPoints;
	public Transform nosac;
	public string[] brodiav;
	public Transform[] brodoviavioni;
	public Transform[] brodoviavioniam;
	public GameObject SpawnMarker;
	
	public int LevelState ;
	public Transform[] CarrierPrefabs;
	public Transform[] noskiam;
	public Transform[] PlaneStartPoints;
	public Transform[] tpoc;
	public int nosonja;
	public int InputLocked ;
	public int ReadyToSpawn ;
	public float scal =1;
	public Joystick JoystickInput;
	public GameObject[] mokr;
		public Texture[] avioikone;
		public Texture avioik;
		public string brparse="1010101010";
		public int brparsep;
		public int ApproachFlag =1;
		public int avprv;
		public int avprv1;
		public int kron=1;
		public Texture texx;
		public Texture texu;
		public int[] upotreba;
		public float timok;
		public int jabuka;
		public int lala;
		public int brojaviona;
		public int Row;
		public Texture FadeTexture;
		public int botne;

	IEnumerator Start()
	{
	brojaviona = PlayerPrefs.GetInt ("brojaviona");
	// Five is the floor, so the grid always shows at least seven slots (brojaviona+2). upotreba
	// must hold that many entries, and brparse twice that many digits.
	if(brojaviona <= 5)
	brojaviona = 5;
	yield return null;
	yield return null;
	kron =1;
	PlayerPrefs.SetInt ("avprv", 0);
	brparse =PlayerPrefs.GetString ("brparse");
	camglav.GetComponent<Camera>().farClipPlane = 12*scal;
		
		PlayerPrefs.SetInt ("parice2", PlayerPrefs.GetInt ("parice"));
		singl = PlayerPrefs.GetInt("singl");
		// nosonja is set only on this branch; for example, nosac 101 gives 1, which la uses to
		// index PlaneStartPoints or tpoc. The other branch leaves it unchanged.
		if (PlayerPrefs.GetInt ("avion") < 1)
		{ 
		  AircraftType = PlayerPrefs.GetInt ("avion");
		  nosac = CarrierSpawnPoints[0];
		  nosonja =PlayerPrefs.GetInt ("nosac")-100;
		  // In multiplayer, the type-0 carrier is spawned later, by SpawnFormations.
		  if(singl == 1){
		  if(PlayerPrefs.GetInt ("nosac") == 100)
		  Network.Instantiate(CarrierPrefabs[0], CarrierPrefabs[0].position, CarrierPrefabs[0].rotation, 5);
		  if(PlayerPrefs.GetInt ("nosac") == 101)
		  Network.Instantiate(CarrierPrefabs[1], CarrierPrefabs[1].position, CarrierPrefabs[1].rotation, 5);
		  if(PlayerPrefs.GetInt ("nosac") == 102)
		  Network.Instantiate(CarrierPrefabs[2], CarrierPrefabs[2].position, CarrierPrefabs[0].rotation, 5);}
		}
		else{
		  AircraftType = PlayerPrefs.GetInt ("avion");
		  	nosac = CarrierSpawnPoints[1];
		  // Swapping the array makes SpawnFormations place the brodoviavioniam prefabs instead.
		  brodoviavioni = brodoviavioniam;
		  if(PlayerPrefs.GetInt ("nosac") == 101)
		  Network.Instantiate(noskiam[1], noskiam[1].position, noskiam[1].rotation, 5);
		  if(PlayerPrefs.GetInt ("nosac") == 100)
		  Network.Instantiate(noskiam[0], noskiam[0].position, noskiam[1].rotation, 5);
		  if(PlayerPrefs.GetInt ("nosac") == 102)
		  Network.Instantiate(noskiam[2], noskiam[2].position, noskiam[1].rotation, 5);

		}
		
		// WaitForSeconds counts scaled time, so 0.0001 seconds at a scale of 0.0001 lasts about
		// one real second.
		Time.timeScale = 0.0001f;
		yield return new WaitForSeconds(0.0001f);
		Network.Instantiate(SpawnMarker, transform.position, transform.rotation,5);
		conpl =Network.connections.Length;
		singl = PlayerPrefs.GetInt("singl");
		if(PlayerPrefs.GetInt("note4") != 0)vrtex = vrtex51;
		if(singl == 1){
		// At the 0.1 scale set next, ResetTimeScale's 0.8-second wait takes about eight real
		// seconds.
		StartCoroutine(ResetTimeScale());
		Time.timeScale = 0.1f;
		StartCoroutine(SpawnFormations());}
		
		vreal =PlayerPrefs.GetInt ("vreal");
		// A nonzero ceka keeps OnGUI from spawning the player until ResetTimeScale or the wait at
		// the end of Start sets it back to 0.
		ceka = 7;
		
		Club = PlayerPrefs.GetInt ("klub");
	   if(AircraftType==0)PrimaryCamera.active=true;
	   else camsr.active=true;
      camglav.GetComponent<Camera>().farClipPlane = 15*scal;
		Screen.lockCursor = false;
		// Load config vars
		playerName = PlayerPrefs.GetString("ime");
   ekspe = PlayerPrefs.GetInt ("expert");
   		yield return new WaitForSeconds(3);
   		ceka = 0;
	}
	
IEnumerator SpawnFormations()
{
	int poza;
	int okr;
	int ku;
	
	 	// poza and ku place the formations for each side: type 0 puts them at the stored z minus
	 	// 20000, and type 1 mirrors them to 20000 minus the stored z.
	 	if(AircraftType == 0)
	{	poza =-20000;
	okr = 0;
	ku =1;
			if(singl == 0)
		  {
		  if(PlayerPrefs.GetInt ("nosac") == 100)
		  Network.Instantiate(CarrierPrefabs[0], CarrierPrefabs[0].position, CarrierPrefabs[0].rotation, 5);
		  if(PlayerPrefs.GetInt ("nosac") == 101)
		  Network.Instantiate(CarrierPrefabs[1], CarrierPrefabs[1].position, CarrierPrefabs[1].rotation, 5);
		  if(PlayerPrefs.GetInt ("nosac") == 102)
		  Network.Instantiate(CarrierPrefabs[2], CarrierPrefabs[2].position, CarrierPrefabs[0].rotation, 5);
		}
		
	        camglav.GetComponent<Camera>().farClipPlane = 100500*scal;
		}else{
		poza =20000;
	okr = 180;
	ku =-1;
		}
		// Up to 20 rows of 8 unit kinds are read. A unit exists when its pref key, built from the
		// row number, brodiav[k] and "x", is nonzero. Both brodiav and brodoviavioni need at least
		// 8 entries.
		for( int i = 0; i< 20; i++){
			for( int k = 0; k< 8; k++){
		if(PlayerPrefs.GetInt (i.ToString("f0")+brodiav[k]+"x") != 0)
		{
	// For example, with type 1, a stored x of 300 and a stored z of 500, the unit is placed at
	// (300, prefab y, 19500), scaled by scal.
	Transform bto = Network.Instantiate(brodoviavioni[k], new Vector3(PlayerPrefs.GetInt (i.ToString("f0")+brodiav[k]+"x"), brodoviavioni[k].position.y , PlayerPrefs.GetInt (i.ToString("f0")+brodiav[k]+"z")*ku+poza)*scal, brodoviavioni[k].rotation, 3)as Transform;
	bto.name =i.ToString("f0")+brodoviavioni[k].name;
		// Buffered, so players who join later also apply the rename; the copy is found by its view.
		GetComponent<NetworkView>().RPC("NPDamage", RPCMode.AllBuffered, bto.name, bto.GetComponent<NetworkView>().viewID);
if(singl == 1)
		 {
		 // The single-player opposing copy goes to x*1.1 and z = -z - poza. With type 0 and z 500
		 // that is 19500, opposite the primary unit at -19500.
		 bto = Network.Instantiate(brodoviavioniam[k], new Vector3(PlayerPrefs.GetInt (i.ToString("f0")+brodiav[k]+"x")*1.1f, brodoviavioni[k].position.y , -PlayerPrefs.GetInt (i.ToString("f0")+brodiav[k]+"z")-poza)*scal, brodoviavioniam[k].rotation, 3) as Transform;
		 bto.name =bto.name+i.ToString("f0");
		}
		}
		}
		// Yielding once per row spreads the spawning across twenty frames.
		yield return null;
		}
		// ReadyToSpawn unlocks the player spawn in OnGUI only after every row is placed.
		ReadyToSpawn =1;
			timok = Time.time; 
		if(singl == 1)
		{
		Vector3 angles = CarrierSpawnPoints[1].localEulerAngles;
		angles.y =180;
		CarrierSpawnPoints[1].localEulerAngles = angles;
		}
}
	
	
	IEnumerator ResetTimeScale()
	{
	// Scaled time again: at a scale of 0.1 this wait lasts about eight real seconds.
	yield return new WaitForSeconds(0.8f);
	Time.timeScale = 1;
	ceka = 0;
	yield return null;
	Time.timeScale = 1;
	}
	
	IEnumerator LeaveToDisconnect()
	{
		// LevelState 22 makes OnGUI cover the screen with FadeTexture during the three seconds
		// before the "prekid" scene loads.
		LevelState = 22;
		yield return new WaitForSeconds(3);
		Application.LoadLevel("prekid");
	}

	void Update()
	{
	// A multiplayer game that has started (LevelState 1) and has lost all connections leaves the
	// level. Moving to state 20 stops this check from starting the coroutine again on later
	// frames.
	if(singl == 0 && Network.connections.Length <1 && LevelState ==1 && botne ==0)
	{
	LevelState = 20;
	StartCoroutine(LeaveToDisconnect());
	}
 		Screen.lockCursor = false;
 		
 		mokr = GameObject.FindGameObjectsWithTag("mokro");
 		// The LevelState 0 check makes this start run only once; it then slows time to 0.1, as
 		// single player does in Start.
 		if(mokr.Length >1 && LevelState ==0)
 		{
 		StartCoroutine(SpawnFormations());
 		StartCoroutine(ResetTimeScale());
		
 		LevelState =1;
 		Time.timeScale = 0.1f;
		}
		if(singl == 0 && Network.connections.Length >0 && mokr.Length >1)
 			Handheld.StopActivityIndicator();
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			if(Screen.lockCursor)
			{
				Screen.lockCursor =false;
		}
			if(!Screen.lockCursor)
			{
				Screen.lockCursor =true;
		}
			if(pause == 0)pause =1;else pause =0;
		}
	}
	void OnGUI()
	{
		// Set skin
		if (gSkin) {
			GUI.skin = gSkin;
		} 
		gSkin.button.fontSize = Screen.height / 10;
	if (vreal == 1)
	GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), vrtex);
		
		if(AircraftType==0) {playerPrefab = ExpertPrefab;
					poca = pocav;
		}else {playerPrefab = StandardPrefab;
			poca = pocav1;
		}
			// Setting ceka while "vatr" exists means that, once it is gone, the next spawn waits
			// for ReadyAfterDelay.
			if(GameObject.Find("vatr")) ceka =1;
		if(!GameObject.Find("vatr"))
		{SendMessage ("came");
			if(ceka == 1)
			{
		// ReadyAfterDelay starts only when more than eight seconds have passed since timok, and
		// resetting timok limits it to one start per eight seconds.
		if(!(timok+8 >= Time.time))
			{StartCoroutine(ReadyAfterDelay());
			timok =Time.time;
			}
			}
			// Setting ceka to 1 and restarting timok stops a second spawn until the selected slot
			// is released again.
			if(ceka == 0 && !GameObject.Find("vatr") && ReadyToSpawn ==1)
			{
			Handheld.StopActivityIndicator();
			InputLocked =1;
			StartCoroutine(LockMove());
			ceka =1;
			timok =Time.time;
				Transform player = Network.Instantiate(playerPrefab, poca.position, poca.rotation, 4) as Transform;
				player.name =PlayerPrefs.GetString("ime");
				StartCoroutine(CompletePlacement());
				SendMessage("la");	
				player.SendMessage("SetJoystick", JoystickInput);
			}
			
		if(kron ==1)
		for(int i=0; i<brojaviona+2; i++)
		{
		 // Eight slots per row: slot 10 gives Row 1 and column 2, drawn at width/12 + 2*width/14
		 // across and height/20 + width/14 down.
		 Row =i/8;
		 if(upotreba[i] == 0 && vreal ==0 && GUI.Button (new Rect(Screen.width/12+(i-8*Row)*Screen.width/14 ,Screen.height/20+Row*Screen.width/14,Screen.width/14.5f,Screen.width/14.5f), ""))
				{
				jabuka = i;
				// lala 5 stops the auto-pick below from overriding a slot the player tapped.
				lala =5; 
				PlayerPrefs.SetInt ("avprv", jabuka);
				}
		// When lala is 0, the first unused slot is picked automatically. Incrementing lala
		// prevents later slots in the same pass from replacing it.
		if(upotreba[i] == 0 && kron ==1 && lala ==0)
				{
				
				if(lala ==0)
				jabuka = i;
				PlayerPrefs.SetInt ("avprv", jabuka);
				lala++;
				}
		brparsep =int.Parse(brparse.Substring (2, 3));
		// Each slot uses a two-digit pair of brparse minus 10 as its icon index: slot 2 reads
		// characters 4 and 5, and a pair "13" shows avioikone[3].
		int ber = int.Parse(brparse.Substring (2*i, 2)) - 10;

			if(vreal ==0)
			{
		GUI.DrawTexture(new Rect(Screen.width/12+(i-8*Row)*Screen.width/14 ,Screen.height/20+Row*Screen.width/14,Screen.width/14.5f,Screen.width/14.5f), avioikone[ber]);
		// texx overlays used slots and texu marks the selected one.
		if(upotreba[i] ==1)
		GUI.DrawTexture(new Rect(Screen.width/12+(i-8*Row)*Screen.width/14 ,Screen.height/20+Row*Screen.width/14,Screen.width/14.5f,Screen.width/14.5f), texx);
		if(i ==jabuka)
				GUI.DrawTexture(new Rect(Screen.width/12+(i-8*Row)*Screen.width/14 ,Screen.height/20+Row*Screen.width/14,Screen.width/14.5f,Screen.width/14.5f), texu);
			}
		}
		}
		if(LevelState == 22)GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), FadeTexture);
	}
	
	IEnumerator CompletePlacement()
	{
	kron =1;
	yield return new WaitForSeconds(1);
	// After one second the spawned slot is marked used. Resetting lala lets the auto-pick choose
	// the next free slot, and kron 0 hides the grid until came sets it again.
	upotreba[jabuka] = 1;
				avprv++;
				lala =0;
				kron =0;
	}
	
	IEnumerator LockMove()
	{
	ApproachFlag =1;
	// The first aircraft clears ApproachFlag after 0.75 seconds and unlocks input after 4.25
	// seconds. Later aircraft wait 7.5 seconds for both.
	if(avprv ==0){
		yield return new WaitForSeconds(0.75f);
		ApproachFlag =0;
		yield return new WaitForSeconds(3.5f);
		InputLocked =0;
		}
		else
		{
		yield return new WaitForSeconds(7.5f);
		ApproachFlag =0;
		InputLocked =0;}
	}
	
	IEnumerator ReadyAfterDelay()
	{
		// The first aircraft is released after 0.85 seconds and its slot marked used; later ones
		// wait eight seconds.
		if(avprv ==0){
		yield return new WaitForSeconds(0.85f);
		ceka =0;
		timok =Time.time;
		upotreba[jabuka] = 1;
		
		}
		else
		{
		yield return new WaitForSeconds(8);
		timok =Time.time;
		ceka =0;
		}
	}
	
	IEnumerator la()
	{
	// nosonja must be a valid index into PlaneStartPoints or tpoc.
	if(AircraftType==0)Instantiate (AircraftPrefab, PlaneStartPoints[nosonja].transform.position, PlaneStartPoints[nosonja].transform.rotation);
	else
	Instantiate (SeaAircraftPrefab, tpoc[nosonja].transform.position, tpoc[nosonja].transform.rotation);
	yield return new WaitForSeconds(3);
	if(AircraftType==0){
	PrimaryCamera.SetActive(false);
	camsr.SetActive(false);
	camglav.GetComponent<Camera>().farClipPlane = 106015*scal;

	}else{
camsr.SetActive(false);
	camglav.GetComponent<Camera>().farClipPlane = 106015F*scal;

	
	}
}
	
	IEnumerator came()
	{
	
	yield return new WaitForSeconds(3);
	// kron 1 shows the slot grid again three seconds after the request.
	kron =1;
	if(AircraftType==0){
	PrimaryCamera.active=true;
	camsr.active=false;
	camglav.transform.rotation = PrimaryCamera.transform.rotation;
	camglav.GetComponent<Camera>().farClipPlane = 15F*scal;

	}else{
camsr.active=true;
PrimaryCamera.active=false;
camglav.transform.rotation = camsr.transform.rotation;
camglav.GetComponent<Camera>().farClipPlane = 15F*scal;

	}
	}

	/// <summary>
	/// Runs on each peer and renames the object whose NetworkView matches viewID.
	/// </summary>
	[RPC]
	void NPDamage(string newName, NetworkViewID viewID){
// A rename replayed after the copy is gone finds nothing to rename.
NetworkView view = NetworkView.Find(viewID);
	if(view) view.gameObject.name = newName;
}
}
