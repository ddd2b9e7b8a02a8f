using System;

[Serializable]
public class NewBehaviourScript34 : UnityEngine.MonoBehaviour
{
	public UnityEngine.GUISkin gSkin;
	public int playStarted = 0;
	
	public NewBehaviourScript34()
	{
	}
	
	public virtual void Start()
	{
		// A near-zero rather than zero time scale effectively freezes the game until the button is
		// pressed.
		UnityEngine.Time.timeScale = 0.00001f;
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void OnGUI()
	{
		if (  (((UnityEngine.Object)(gSkin)))  )
			UnityEngine.GUI.skin = gSkin;
		// The button shows only until the first press, after which time runs at normal speed.
		if ( playStarted < 1 )
			if (  UnityEngine.GUI.Button( new UnityEngine.Rect( (float)(150), (float)(UnityEngine.Screen.height/2), (float)(240), (float)(70) ), "play" )  )
			{
				UnityEngine.Time.timeScale = (float)(1);
				playStarted = 1;
			}
	}
}
