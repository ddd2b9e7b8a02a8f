using System;
using UnityEngine;

[ExecuteInEditMode]
[System.Serializable]
public class StartMenuGUI9 : MonoBehaviour
{
	public GUISkin gSkin;
	public Texture2D backdrop;
	public Transform PrefabA;
	private bool isLoading;
	
	/// <summary>
	/// End screen: after two seconds removes this object across the network while still
	/// connected, then leaves the network session and drops the master server listing.
	/// </summary>
	public System.Collections.IEnumerator Start()
	{
		yield return new WaitForSeconds(2);
		Network.Destroy(gameObject);
		Network.Disconnect();
		MasterServer.UnregisterHost();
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
			if (GUI.Button(new Rect(Screen.width - 1.2f * Screen.width / 4.5f, Screen.height - Screen.height / 5.5f, Screen.width / 4, Screen.height / 7), "PLAY AGAIN"))
			{
				Application.LoadLevel("meni");
				isLoading = true;
			}
			if (isLoading)
			{
				GUI.Label(new Rect(Screen.width / 2 - 110, Screen.height / 2 - 60, 400, 70), "Loading...");
			}
		}
	}
}
