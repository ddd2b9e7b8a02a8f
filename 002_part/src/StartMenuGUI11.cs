using UnityEngine;

[ExecuteInEditMode()]
[System.Serializable()]

public class StartMenuGUI11 : MonoBehaviour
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
		
		//buttons
		if (GUI.Button(new Rect( Screen.width- Screen.width/5, Screen.height-Screen.height/3, Screen.width/6,Screen.height/9),"quit"))
			Application.Quit(); //each button its function
		if (GUI.Button(new Rect(Screen.width- Screen.width/5, Screen.height-Screen.height/6, Screen.width/6,Screen.height/9),"play again"))
		{
		Application.LoadLevel("prekid"); //each button its function
		isLoading = true;
		}
		// Both buttons show on every platform; only the Loading label is limited to non web player
		// builds.
		if (!((Application.platform == RuntimePlatform.OSXWebPlayer) || (Application.platform == RuntimePlatform.WindowsWebPlayer)))
		{
		
		if (isLoading) GUI.Label(new Rect(Screen.width/2-110, Screen.height/2-60, 400, 70), "Loading...", "mainMenuTitle");
		}
		
	}
		 
}
