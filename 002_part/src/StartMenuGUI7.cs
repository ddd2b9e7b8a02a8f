/*
 * Splash screen: draws the backdrop over the whole screen and loads the "pocetak" scene three
 * seconds after Start.
 */
using System;
using UnityEngine;

[ExecuteInEditMode]
[System.Serializable]
public class StartMenuGUI7 : MonoBehaviour
{
	public GUISkin gSkin;
	public Texture2D backdrop;
	public Transform eksp;
	private bool isLoading;
	public int SplashDelay;
	
	public StartMenuGUI7()
	{
		this.SplashDelay = 3;
	}
	
	public System.Collections.IEnumerator Start()
	{
		yield return new WaitForSeconds(3);
		Application.LoadLevel("pocetak");
	}
	
	public virtual void OnGUI()
	{
		GUIStyle background = new GUIStyle();
		background.normal.background = backdrop;
		GUI.Label(new Rect(0, 0, Screen.width, Screen.height), string.Empty, background);
	}
}
