/*
 * Picks the material's shader and alpha from the stored "expert" flag at start. A value of 1 gives
 * a transparent diffuse shader at alpha transparency; any other value gives full alpha with a
 * cutout bumped specular shader.
 */
using System;
using UnityEngine;

[Serializable]
public class NewBehaviourScript54 : MonoBehaviour
{
	public float transparency = 0.3f;
	
	public virtual void Start()
	{
		if ( PlayerPrefs.GetInt("expert") == 1 )
		{
			// Reading material gives this renderer its own material instance, so other objects
			// that share the material are unchanged.
			this.GetComponent<Renderer>().material.shader = Shader.Find( "Transparent/Diffuse" );
			Color color = this.gameObject.GetComponent<Renderer>().material.color;
			color.a = transparency;
			this.gameObject.GetComponent<Renderer>().material.color = color;
		}
		else
		{
			// This branch is taken for every value other than 1, including the 0 that a missing
			// key reads as.
			Color color = this.gameObject.GetComponent<Renderer>().material.color;
			color.a = 1f;
			this.gameObject.GetComponent<Renderer>().material.color = color;
			this.GetComponent<Renderer>().material.shader = Shader.Find( "Transparent/Cutout/Bumped Specular" );
		}
	}
	
	public virtual void Update()
	{
	}
}
