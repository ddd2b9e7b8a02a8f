/*
 * Freezes play at startup by setting the time scale almost to zero, and draws a play button that
 * restores normal speed once it is pressed.
 */
using System;
using UnityEngine;

[Serializable]
public class NewBehaviourScript34 : MonoBehaviour
{
	public GUISkin gSkin;
	public int playStarted = 0;
	
	public virtual void Start()
	{
		// This is not exactly zero, so time-scaled motion still creeps along at a
		// hundred-thousandth of normal speed.
		Time.timeScale = 0.00001f;
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void OnGUI()
	{
		if ( gSkin )
			GUI.skin = gSkin;
		// OnGUI still runs while time is scaled down, so the button works; once playStarted is 1
		// the button is no longer drawn.
		if ( playStarted < 1 )
			if (  GUI.Button( new Rect( 150, Screen.height/2, 240, 70 ), "play" )  )
			{
				Time.timeScale = 1f;
				playStarted = 1;
			}
	}
}
