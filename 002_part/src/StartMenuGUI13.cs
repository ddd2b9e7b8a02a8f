/*
 * Reads saved preferences to pick a vehicle type and the menu cameras, draws a play menu while no
 * object named vatr exists, and network-spawns the chosen prefab when play is pressed. The la and
 * came routines each wait three seconds, then switch camglav's far clip and camrad between the
 * play and menu settings. Update derives pause and cursor lock from camrad.
 */
using UnityEngine;
using System.Collections;

[System.Serializable()]

public class StartMenuGUI13 : MonoBehaviour
{
	public GUISkin gSkin; // Reference to the selected GUI skin
	public Texture2D backdrop;
	public Transform ExpertPrefab;
	public Transform NormalPrefab;
	public int Club = 1;
	public Transform playerPrefab;
	public GameObject PlaneCamera;
	public GameObject camsr;
	public GameObject camglav;
	public GameObject camrad;
	public Transform PlaneEffect;
	public Transform AltPlaneEffect;
	public int VehicleType;
	public int paus = 0;
	public string playerName;
	public GameObject radar;
	public GameObject radarvel;
	public int ekspe;
	
	private bool isLoading = false;
	public int pause = 0;
	
	
	
	void Start()
	{
	
	Club = PlayerPrefs.GetInt("klub"); // sets 2nd value from 1st script
		
		// A positive saved avion value selects the plane (type 0); zero or a missing key selects
		// type 1.
		if(PlayerPrefs.GetInt("avion")>0) VehicleType = 0; else VehicleType= 1;
		if(VehicleType == 0)
		PlaneCamera.active = true; else camsr.active = true;
		 camglav.GetComponent<Camera>().farClipPlane = 15;
		camrad.GetComponent<Camera>().enabled = false;
		Screen.lockCursor=false;
		playerName = PlayerPrefs.GetString("ime");
		ekspe = PlayerPrefs.GetInt("expert");
		
	}
	
	void Update()
	{
	 if (Input.GetKeyDown(KeyCode.Escape))
	 {
	  if(Screen.lockCursor)Screen.lockCursor = false;
	  if(Screen.lockCursor == false)Screen.lockCursor = true;
	  
		if(pause ==0){pause=1;} else pause = 0;
	  }
	  
	  // Pause follows camrad whatever Escape did above: enabled (after la) gives 0 and a locked
	  // cursor, disabled (menu, after came) gives 1 and a free cursor.
	  if(camrad.GetComponent<Camera>().enabled)pause=0; else pause=1;
	  if(pause == 0)Screen.lockCursor = true; else Screen.lockCursor = false;
	  
	  if(ekspe == 0)
	  {
	  radar.active = true;
		radarvel.active = false;
		
		}

		else
		{
		// In expert mode camglav's view is widened every frame and radarvel replaces radar.
		camglav.GetComponent<Camera>().farClipPlane = 56500;
		radarvel.active = true;
		this.radar.active = false;
		}
	
	}
	
	void OnGUI ()
	{
		
		if(gSkin)GUI.skin=gSkin;//Include the GUI; if you take out the required GUI skin the default is used
		else Debug.Log("StartMenuGUI: GUI Skin object missing!" );//Display error message if additionall script lines are left active for a missing GUI skin
		

		GUIStyle background = new GUIStyle();//allow for the choice of a custom background image
 		background.normal.background = backdrop;
		GUI.Label(new Rect (0,0,Screen.width,Screen.height),"",background);
		
		if(VehicleType == 0)
		playerPrefab = ExpertPrefab;
		else playerPrefab = NormalPrefab;
		if (!((Application.platform == RuntimePlatform.OSXWebPlayer) || (Application.platform == RuntimePlatform.WindowsWebPlayer)))
		{
		
		
		// While no vatr object exists the menu stays up, and came is requested on every GUI call.
		if(!GameObject.Find("vatr"))
		{
		SendMessage("came");
		//buttons
		if (GUI.Button(new Rect(150, Screen.height/2,240,70),"play") && !GameObject.Find("vatr"))
		{ // this checks if a plane already exists in world
		
		// Spawns the prefab chosen above at the origin in network group 4 and names it after the
		// saved ime string.
		Transform Player =(Transform)Network.Instantiate(playerPrefab ,Vector3.zero,transform.rotation,4); 
		Player.name = PlayerPrefs.GetString("ime");
			SendMessage("la"); // leaves the menu and joins the game
		}
		// Players whose saved rang exceeds 2 get an x toggle that flips the saved expert flag and
		// mirrors it into ekspe for Update; on a 1075-pixel-wide screen it sits at x 1000 and is
		// 48 pixels square.
		if( PlayerPrefs.GetInt("rang")>2)
		if (GUI.Button(new Rect(20*Screen.width/21.5f,Screen.height/38.9f, Screen.width/22,Screen.width/22),"x"))
		if(PlayerPrefs.GetInt("expert") == 0)
		{
		PlayerPrefs.SetInt("expert",1);
		ekspe = 1;
		}
		else {PlayerPrefs.SetInt("expert",0);
			  ekspe = 0;}
		}
		}
	}
	
	
	IEnumerator la()
	{ // awaits and changes directions mostly for camera
	
			// Both tagged start points are looked up whatever the vehicle type, so both must exist
			// in the scene.
			Transform amStart = GameObject.FindGameObjectWithTag("ampoc").transform;
			Transform  srbStart =GameObject.FindGameObjectWithTag("srbpoc").transform;
			if(VehicleType == 0)
			Instantiate(PlaneEffect, amStart.transform.position,amStart.transform.rotation);
			else Instantiate(AltPlaneEffect, srbStart.transform.position,srbStart.transform.rotation);
			
			// After the delay the menu cameras are switched off and camrad is enabled, which makes
			// Update unpause and lock the cursor.
			yield return new WaitForSeconds(3);
			
			if(VehicleType == 0)
			{
			PlaneCamera.SetActive(false);
			camsr.SetActive(false);
			camglav.GetComponent<Camera>().farClipPlane = 56015;
			camrad.GetComponent<Camera>().enabled = true;
			}
			else
			{
			camsr.SetActive(false);
			camglav.GetComponent<Camera>().farClipPlane = 56015;
			camrad.GetComponent<Camera>().enabled = true;
			}
	}
	
	
	IEnumerator came()
	{
	yield return new WaitForSeconds(3);
	
	if(VehicleType == 0)
			{
			PlaneCamera.active = true;
			camsr.active = false;
			camglav.GetComponent<Camera>().farClipPlane = 15;
			camrad.GetComponent<Camera>().enabled = false;
			}
			else
			{
			camsr.active = true;
			PlaneCamera.active = false;
			camglav.GetComponent<Camera>().farClipPlane = 15;
			camrad.GetComponent<Camera>().enabled = false;
			}
	}
		 
}
