using UnityEngine;

/// <summary>
/// ExecuteInEditMode makes OnGUI run in the editor too, so the backdrop shows outside play mode.
/// </summary>
[ExecuteInEditMode()]
[System.Serializable()]

public class StartMenuGUI10 : MonoBehaviour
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
		// An empty full-screen label just paints the backdrop; anything drawn later in this pass
		// sits on top.
		GUI.Label(new Rect (0,0,Screen.width,Screen.height),"",background);
		
		if (!((Application.platform == RuntimePlatform.OSXWebPlayer) || (Application.platform == RuntimePlatform.WindowsWebPlayer)))
		{
		if (isLoading) GUI.Label(new Rect(Screen.width/2-110, Screen.height/2-60, 400, 70), "Loading...", "mainMenuTitle");
		}
		
	}
		 
}
