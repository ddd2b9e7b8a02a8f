/*
 * Spawn screen without camera switching. Start maps "avion" to PlaneIndex the same way
 * StartMenuGUI4 does. On non-web-player builds, a play button shows while no object named "vatr"
 * exists, and it spawns the prefab chosen by PlaneIndex.
 */
using System;
using UnityEngine;

[System.Serializable]
public class StartMenuGUI6 : MonoBehaviour
{
	public GUISkin gSkin;
	public Texture2D backdrop;
	public Transform PrefabA;
	public Transform PrefabB;
	public Transform playerPrefab;
	public GameObject CockpitCamera;
	public GameObject camsr;
	public Transform AvatarPrefab;
	public Transform AvatarRearPrefab;
	public int PlaneIndex;
	public bool paus;
	public string playerName;
	private bool isLoading;
	public bool pause;
	
	public virtual void Start()
	{
		if (PlayerPrefs.GetInt("avion") > 0)
		{
			this.PlaneIndex = 0;
		}
		else
		{
			this.PlaneIndex = 1;
		}
	}
	
	public virtual void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			pause = !pause;
		}
		// Escape flips pause, and while pause is set the cursor is locked again each frame.
		// Clearing pause does not unlock the cursor here.
		if (pause)
		{
			Screen.lockCursor = true;
		}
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
		if (this.PlaneIndex == 0)
		{
			playerPrefab = PrefabA;
		}
		else
		{
			playerPrefab = PrefabB;
		}
		if (!(Application.platform == RuntimePlatform.OSXWebPlayer || Application.platform == RuntimePlatform.WindowsWebPlayer))
		{
			if (!GameObject.Find("vatr"))
			{
				if (GUI.Button(new Rect(150, Screen.height / 2, 240, 70), "play"))
				{
					if (!GameObject.Find("vatr"))
					{
						// Spawns in network group 6 and names the new player with the name saved
						// under "ime" by the profile screen.
						Transform player = (Transform)Network.Instantiate(playerPrefab, Vector3.zero, transform.rotation, 6);
						player.name = PlayerPrefs.GetString("ime");
						Screen.lockCursor = true;
					}
				}
			}
		}
	}
}
