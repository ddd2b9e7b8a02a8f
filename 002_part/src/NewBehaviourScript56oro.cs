/*
 * Sets the material's shader and alpha from the stored "expert" flag at start. A value of 1 gives
 * a transparent diffuse shader at alpha transparency; any other value gives alpha 1 and the plain
 * Diffuse shader.
 */
using System;
using UnityEngine;

[Serializable]
public class NewBehaviourScript56oro : MonoBehaviour
{
	public float transparency = 0.3f;
	
	public virtual void Start()
	{
		if ( PlayerPrefs.GetInt("expert") == 1 )
		{
			// Reading material gives this renderer its own material instance, so the shader swap
			// does not reach other objects that share the material.
			this.GetComponent<Renderer>().material.shader = Shader.Find( "Transparent/Diffuse" );
			Color color = this.gameObject.GetComponent<Renderer>().material.color;
			color.a = transparency;
			this.gameObject.GetComponent<Renderer>().material.color = color;
		}
		else
		{
			Color color = this.gameObject.GetComponent<Renderer>().material.color;
			color.a = 1f;
			this.gameObject.GetComponent<Renderer>().material.color = color;
			this.GetComponent<Renderer>().material.shader = Shader.Find( "Diffuse" );
		}
	}
	
	public virtual void Update()
	{
	}
}
