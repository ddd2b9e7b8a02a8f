using System;

[Serializable]
public class NewBehaviourScript44 : UnityEngine.MonoBehaviour
{
	public float vSliderValue;
	public UnityEngine.GUIStyle style;
	
	public virtual void OnGUI()
	{
		// Replaces the slider style in the shared skin used by all later GUI drawing.
		UnityEngine.GUI.skin.verticalSlider = style;
		// Top value is 200 and bottom is 120.
		vSliderValue = (float)(UnityEngine.GUILayout.VerticalSlider( vSliderValue, 200f, 120f, new UnityEngine.GUILayoutOption[]{}));
	}
}
