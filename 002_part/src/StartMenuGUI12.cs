using UnityEngine;
using System.Collections;

[ExecuteInEditMode()]
[System.Serializable()]
public class StartMenuGUI12 : MonoBehaviour
{
	public GUISkin gSkin; // Reference to the selected GUI skin
	public Texture2D backdrop;
	public Transform ExpertPrefab;
	public int Stage = 3;
	
	private bool isLoading = false;
	
	 // Use this for initialization
	
	IEnumerator Start ()
	{
	// StartMenuGUI13 reads any avion above 0 as vehicle type 0.
	PlayerPrefs.SetInt("avion", 1);
	yield return new WaitForSeconds(3);
	// Stage 4 stops the backdrop being drawn during the load after the three-second splash.
	Stage = 4;
		Application.LoadLevel("pocetakg"); //Nextlevel
	}
	
	void OnGUI ()
	{

		GUIStyle background = new GUIStyle();//allow for the choice of a custom background image
 		background.normal.background = backdrop;
		
		if(Stage < 4)
		GUI.Label(new Rect (0,0,Screen.width,Screen.height),"",background);
	}
}
