using UnityEngine;

[ExecuteInEditMode()]
[System.Serializable()]

public class StartMenuGUI1 : MonoBehaviour
{
	public GUISkin gSkin; // Reference to the selected GUI skin
	public Texture2D backdrop;
	public Transform ExpertPrefab;
	
	private bool isLoading = false;
	
	
	void OnGUI ()
	{
		if(gSkin)GUI.skin=gSkin;//Include the GUI; if you take out the required GUI skin the default is used
		else Debug.Log("StartMenuGUI: GUI Skin object missing!" );//Display error message if additionall script lines are left active for a missing GUI skin
	

		GUIStyle background = new GUIStyle();//allow for the choice of a custom background image
 		background.normal.background = backdrop;
		GUI.Label(new Rect (0,0,Screen.width,Screen.height),"",background);
		
		// Buttons and the loading label are drawn only when not running in a web player build.
		if (!((Application.platform == RuntimePlatform.OSXWebPlayer) || (Application.platform == RuntimePlatform.WindowsWebPlayer)))
		{
		
		
		//buttons
		if (GUI.Button(new Rect( Screen.width/8, Screen.height/7, 170, 70),"play"))
		{
			Application.LoadLevel("teren"); //each button its function
			// LoadLevel does not swap the scene within this GUI pass, so the flag keeps the
			// Loading label drawn until it does.
			isLoading = true;
		}
	
		
		if (GUI.Button(new Rect(11,300, 100,70),"nista"))
		PlayerPrefs.DeleteAll(); // deletes all data - for testing purposes
		if (GUI.Button(new Rect(11,400, 100,70),"bump"))
		PlayerPrefs.SetInt("bump",1);
		if (isLoading) GUI.Label(new Rect(Screen.width/2-110, Screen.height/2-60, 400, 70), "Loading...", "mainMenuTitle");
		
		}
		
		
	}
		 
}
