/*
 * Draws a vertical slider in every GUI pass, styled by style, with 200 at its top and 120 at its
 * bottom; the value is kept in vSliderValue.
 */
using System;
using UnityEngine;

[Serializable]
public class NewBehaviourScript44 : MonoBehaviour
{
	public float vSliderValue;
	public GUIStyle style;
	
	public virtual void OnGUI()
	{
		// This replaces the slider style of whichever skin is active, so other vertical sliders
		// drawn with that skin change too.
		GUI.skin.verticalSlider = style;
		vSliderValue = GUILayout.VerticalSlider( vSliderValue, 200f, 120f );
	}
}
