/*
 * Main menu. Start clears "singl". On non-web-player builds, three buttons load the "loader",
 * "rprodavnica" (shop) and "tutorial" scenes.
 */
using System;
using UnityEngine;

[ExecuteInEditMode]
[System.Serializable]
public class StartMenuGUI8 : MonoBehaviour
{
	public GUISkin gSkin;
	public Texture2D backdrop;
	public Transform eksp;
	private bool isLoading;
	
	public virtual void Start()
	{
		PlayerPrefs.SetInt("singl", 0);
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
		if (!(Application.platform == RuntimePlatform.OSXWebPlayer || Application.platform == RuntimePlatform.WindowsWebPlayer))
		{
			if (GUI.Button(new Rect(Screen.width / 8, 2.2f * Screen.height / 7, Screen.width / 4.5f, Screen.height / 8), "PLAY"))
			{
				Application.LoadLevel("loader");
				// isLoading is set after the load call. The "Loading..." label, styled
				// "mainMenuTitle" from the skin, shows from then until the new scene replaces this
				// one.
				isLoading = true;
			}
			if (GUI.Button(new Rect(Screen.width / 8, 3.4f * Screen.height / 7, Screen.width / 4.5f, Screen.height / 8), "SHOP"))
			{
				Application.LoadLevel("rprodavnica");
				isLoading = true;
			}
			if (GUI.Button(new Rect(Screen.width / 8, 4.6f * Screen.height / 7, Screen.width / 4.5f, Screen.height / 8), "TUTORIAL"))
			{
				Application.LoadLevel("tutorial");
				isLoading = true;
			}
			if (isLoading)
			{
				GUI.Label(new Rect(Screen.width / 2 - 110, Screen.height / 2 - 60, 400, 70), "Loading...", "mainMenuTitle");
			}
		}
	}
}
