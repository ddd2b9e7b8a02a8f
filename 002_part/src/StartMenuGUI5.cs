/*
 * Plane selection screen. The left button, styled "usa", stores "avion" as 1 and the right one
 * stores 0; both then load the "meni" scene. Start clears "server" first.
 */
using System;
using UnityEngine;

[ExecuteInEditMode]
[System.Serializable]
public class StartMenuGUI5 : MonoBehaviour
{
	public GUISkin gSkin;
	public Texture2D backdrop;
	public Transform PrefabA;
	private bool isLoading;
	public string namet;
	public string Password;
	
	public virtual void Start()
	{
		PlayerPrefs.SetInt("server", 0);
	}
	
	public virtual void OnGUI()
	{
		if (gSkin)
		{
			GUI.skin = gSkin;
		}
		else
		{
			Debug.Log("StartMenuGUI: GUI Skin object missing!");
		}
		GUIStyle background = new GUIStyle();
		background.normal.background = backdrop;
		GUI.Label(new Rect(0, 0, Screen.width, Screen.height), string.Empty, background);
		// In the spawn screens, an "avion" value above 0 means plane index 0 and PrefabA, while 0
		// means index 1 and PrefabB.
		if (GUI.Button(new Rect(Screen.width / 15, Screen.height / 5.5f, Screen.width / 2.5f, 4 * Screen.height / 6), string.Empty, "usa"))
		{
			PlayerPrefs.SetInt("avion", 1);
			Application.LoadLevel("meni");
		}
		if (GUI.Button(new Rect(Screen.width - 2.2f * Screen.width / 4.5f, Screen.height / 5.5f, Screen.width / 2.5f, 4 * Screen.height / 6), string.Empty))
		{
			PlayerPrefs.SetInt("avion", 0);
			Application.LoadLevel("meni");
		}
		GUI.Label(new Rect(Screen.width * 6.5f / 10, 4.3f * Screen.height / 5, 400, 70), "Select a plane");
		if (isLoading)
		{
			GUI.Label(new Rect(Screen.width / 2 - 110, Screen.height / 2 - 60, 400, 70), "Loading...");
		}
	}
}
