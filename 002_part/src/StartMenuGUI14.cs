/*
 * Shows a full-screen backdrop with a play button while no object named "vatr" exists. Pressing
 * the button network-spawns the player prefab chosen by AircraftType, then sends la, which places
 * a local aircraft at a tagged start point and, three seconds later, swaps the menu cameras for
 * the flight cameras. came is requested on every GUI pass while "vatr" is absent and restores the
 * menu cameras after three seconds. Update derives pause and cursor lock from whether camrad's
 * Camera is enabled, and shows radar or radarvel depending on ekspe, which the "x" button flips
 * and stores.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class StartMenuGUI14 : MonoBehaviour {
	
	public GUISkin gSkin;
	public Texture2D backdrop;
	public Transform ExpertPrefab;
	public Transform StandardPrefab;
	public int Club = 1;
		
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
	public GameObject TutorialPanel;
	public int ekspe;
	
	private bool isLoading = false;
	public int pause;

	void Start()
	{
		Club = PlayerPrefs.GetInt ("klub");
	// A stored avion above 0 gives type 0: for example, avion 2 selects ExpertPrefab,
	// AircraftPrefab and PrimaryCamera. A value of 0 or less gives type 1.
	if(PlayerPrefs.GetInt ("avion")>0) AircraftType=0;else AircraftType=1;
	   if(AircraftType==0)PrimaryCamera.active=true;
	   else camsr.active=true;
      camglav.GetComponent<Camera>().farClipPlane = 15;
    camrad.GetComponent<Camera>().enabled = false;
		Screen.lockCursor = false;
		// Load config vars
		playerName = PlayerPrefs.GetString("ime");
   ekspe = PlayerPrefs.GetInt ("expert");
	}
	
	void Update()
	{
			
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
		// la enables camrad's Camera and came disables it, so pause is 0 while flying and 1 in the
		// menu.
		if(camrad.GetComponent<Camera>().enabled)pause =0;else pause =1;
		if(pause == 0)Screen.lockCursor =true;else Screen.lockCursor =false;
		if (ekspe == 0) {
		radar.active = true;
		radarvel.active = false;
		}
		else {
		// In expert mode the far clip is reset to 56500 every frame, beyond the 56015 that la
		// sets.
		camglav.GetComponent<Camera>().farClipPlane = 56500F;
		radarvel.active = true;
		radar.active = false;
		}
	}
	void OnGUI()
	{
		// Set skin
		if (gSkin) {
			GUI.skin = gSkin;
		} 
		else {
			Debug.Log("StartMenuGUI: GUI Skin object missing!");
		}
		
		GUIStyle background = new GUIStyle();
		background.normal.background = backdrop;
		
		// Background
		GUI.Label(new Rect(0, 0, Screen.width, Screen.height), string.Empty, background);
		
		if(AircraftType==0) playerPrefab = ExpertPrefab; else playerPrefab = StandardPrefab;
		if(!GameObject.Find("vatr"))
		{SendMessage ("came");
			if (GUI.Button (new Rect(150, Screen.height/2 ,240, 70), "play") && !GameObject.Find("vatr"))
			{
					Transform player = Network.Instantiate(playerPrefab, Vector3.zero, transform.rotation, 9) as Transform;
				player.name =PlayerPrefs.GetString("ime");
				SendMessage("la");	
			}
			if(PlayerPrefs.GetInt ("rang")>2)
			if(GUI.Button (new Rect(20*Screen.width/21.5f,Screen.height/38.9f, Screen.width/22, Screen.width/22), "x"))
			{	
			if(PlayerPrefs.GetInt ("expert")==0){
				PlayerPrefs.SetInt ("expert", 1);
				ekspe =1;
				}
				else
				{
				PlayerPrefs.SetInt ("expert", 0);
				ekspe =0;
				}
			}
		}
	}
	
	IEnumerator la()
	{
	// Both tagged objects are looked up before the branch, so both tags must exist in the scene,
	// or the .transform access throws.
	Transform startPoint = GameObject.FindGameObjectWithTag("ampoc").transform;
	Transform seaStartPoint = GameObject.FindGameObjectWithTag("srbpoc").transform;
	if(AircraftType==0)Instantiate (AircraftPrefab, startPoint.transform.position, startPoint.transform.rotation);
	else
	Instantiate (SeaAircraftPrefab, seaStartPoint.transform.position, seaStartPoint.transform.rotation);
	// The flight cameras and TutorialPanel switch on only after this three-second wait.
	yield return new WaitForSeconds(3);
	if(AircraftType==0){
	PrimaryCamera.SetActive(false);
		camsr.SetActive(false);
		TutorialPanel.SetActive(true);
			camglav.GetComponent<Camera>().farClipPlane = 56015F;
	camrad.GetComponent<Camera>().enabled = true;
	}
else{
camsr.SetActive(false);
	camglav.GetComponent<Camera>().farClipPlane = 56015F;
	camrad.GetComponent<Camera>().enabled = true;
	TutorialPanel.SetActive(true);
	}
	}
	
	IEnumerator came()
	{
	yield return new WaitForSeconds(3);
	if(AircraftType==0){
	PrimaryCamera.active=true;
	camsr.active=false;
	camglav.GetComponent<Camera>().farClipPlane = 15;
	camrad.GetComponent<Camera>().enabled = false;
	}
else{
camsr.active=true;
PrimaryCamera.active=false;
camglav.GetComponent<Camera>().farClipPlane = 15;
	camrad.GetComponent<Camera>().enabled = false;
	}
	}
	
}
