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
		if ((PlayerPrefs.GetInt("avion") > 0))
		{
			this.PlaneIndex = 0;
		}
		else
		{
			this.PlaneIndex = 1;
		}
	}
	
	/// <summary>
	/// Escape toggles pause; while paused the cursor is relocked every frame.
	/// </summary>
	public virtual void Update()
	{
		bool c = true;
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			pause = !pause;
		}
		if ((pause == c))
		{
			Screen.lockCursor = true;
		}
	}
	
	public virtual void OnGUI()
	{
		if (((bool)(UnityEngine.Object)gSkin))
		{
			GUI.skin = gSkin;
		}
		else
		{
			Debug.Log("StartMenuGUI: GUI Skin object missing!");
		}
		GUIStyle c = new GUIStyle();
		c.normal.background = backdrop;
		GUI.Label(new Rect((0), (0), (Screen.width), (Screen.height)), string.Empty, c);
		if ((this.PlaneIndex == 0))
		{
			playerPrefab = PrefabA;
		}
		else
		{
			playerPrefab = PrefabB;
		}
		bool t;
		t = (Application.platform == RuntimePlatform.OSXWebPlayer);
		if ((t == false))
		{
			t = (Application.platform == RuntimePlatform.WindowsWebPlayer);
		}
		bool d = t;
		// Play shows only outside web player builds and while no "vatr" object exists.
		if ((d == false))
		{
			if (((bool)(UnityEngine.Object)GameObject.Find("vatr") == false))
			{
				if (GUI.Button(new Rect((150), (Screen.height / 2), (240), (70)), "play"))
				{
					if (((bool)(UnityEngine.Object)GameObject.Find("vatr") == false))
					{
						Vector3 f;
						f = default(Vector3);
						f.x = 0;
						f.y = 0;
						f.z = 0;
						// Network group 6; the spawned plane takes the saved player name as its
						// object name.
						Transform h = ((Transform)(UnityEngine.Object)Network.Instantiate(playerPrefab, f, transform.rotation, (6)));
						h.name = PlayerPrefs.GetString("ime");
						Screen.lockCursor = true;
					}
				}
			}
		}
	}
}
