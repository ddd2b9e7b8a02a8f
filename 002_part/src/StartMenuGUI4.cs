/*
 * Multiplayer spawn screen. Start chooses the plane from "avion" (a value above 0 picks index 0,
 * otherwise 1) and turns on that plane's camera. Outside the web players, while no object named
 * "avionnet" exists, each GUI pass sends ShowCameraAfterDelay and shows a play button. The button
 * network-instantiates the chosen prefab, locks the cursor and sends SpawnAvatar. Escape toggles
 * the cursor lock.
 */
using System;
using UnityEngine;

[ExecuteInEditMode]
[System.Serializable]
public class StartMenuGUI4 : MonoBehaviour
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
	private bool isLoading;
	private bool pause;
	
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
		if (this.PlaneIndex == 0)
		{
			CockpitCamera.active = true;
		}
		else
		{
			camsr.active = true;
		}
		Screen.lockCursor = false;
	}
	
	public virtual void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Screen.lockCursor = !Screen.lockCursor;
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
		// The prefab follows PlaneIndex: PrefabA for 0, PrefabB for 1.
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
			if (!GameObject.Find("avionnet"))
			{
				SendMessage("ShowCameraAfterDelay");
				if (GUI.Button(new Rect(20, Screen.height / 5, 70, 70), "play"))
				{
					if (!GameObject.Find("avionnet"))
					{
						Screen.lockCursor = true;
						Network.Instantiate(playerPrefab, Vector3.zero, transform.rotation, 0);
						SendMessage("SpawnAvatar");
					}
				}
			}
		}
	}
	
	public System.Collections.IEnumerator SpawnAvatar()
	{
		if (this.PlaneIndex == 0)
		{
			UnityEngine.Object.Instantiate(AvatarPrefab);
			// Renames this object to the first of "1" through "10" that no object already has; if
			// all ten are taken, the name stays as it was.
			for (int i = 1; i < 11; i++)
			{
				if (!GameObject.Find(i.ToString()))
				{
					gameObject.name = i.ToString();
					break;
				}
			}
			GUILayout.Label("NAME:" + gameObject.name);
		}
		else
		{
			UnityEngine.Object.Instantiate(AvatarRearPrefab);
		}
		// Three seconds after spawning, the menu camera of the chosen plane is turned off.
		yield return new WaitForSeconds(3);
		if (this.PlaneIndex == 0)
		{
			CockpitCamera.active = false;
			camsr.active = false;
			CockpitCamera.active = false;
		}
		else
		{
			camsr.active = false;
		}
	}
	
	/// <summary>
	/// After 1.5 seconds, activates the camera that matches PlaneIndex and deactivates the other
	/// one.
	/// </summary>
	public System.Collections.IEnumerator ShowCameraAfterDelay()
	{
		yield return new WaitForSeconds(1.5f);
		if (this.PlaneIndex == 0)
		{
			CockpitCamera.active = true;
			camsr.active = false;
		}
		else
		{
			camsr.active = true;
			CockpitCamera.active = false;
		}
	}
}
