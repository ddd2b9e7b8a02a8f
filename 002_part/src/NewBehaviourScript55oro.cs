/*
 * Sets the material's shader and alpha from the stored "expert" flag at start. A value of 1
 * switches to a transparent diffuse shader at alpha transparency (0.3 by default); any other value
 * forces alpha 1 and a reflective bumped specular shader.
 */
using System;
using UnityEngine;

[Serializable]
public class NewBehaviourScript55oro : MonoBehaviour
{
	public float transparency = 0.3f;
	
	public virtual void Start()
	{
		if ( PlayerPrefs.GetInt("expert") == 1 )
		{
			this.GetComponent<Renderer>().material.shader = Shader.Find( "Transparent/Diffuse" );
			Color color = this.gameObject.GetComponent<Renderer>().material.color;
			color.a = transparency;
			this.gameObject.GetComponent<Renderer>().material.color = color;
		}
		else
		{
			// Any value other than 1 takes this branch, including the 0 that a missing key reads
			// as.
			Color color = this.gameObject.GetComponent<Renderer>().material.color;
			color.a = 1f;
			this.gameObject.GetComponent<Renderer>().material.color = color;
			this.GetComponent<Renderer>().material.shader = Shader.Find( "Reflective/Bumped Specular" );
		}
	}
	
	public virtual void Update()
	{
	}
}
