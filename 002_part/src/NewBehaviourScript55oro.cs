using System;

[Serializable]
public class NewBehaviourScript55oro : UnityEngine.MonoBehaviour
{
	public float transparency = 0.3f;
	
	public virtual void Start()
	{
		// Expert mode uses a transparent shader with alpha set to transparency.
		if ( UnityEngine.PlayerPrefs.GetInt("expert") == 1 )
		{
			this.GetComponent<UnityEngine.Renderer>().material.shader = UnityEngine.Shader.Find( "Transparent/Diffuse" );
			float alpha = transparency;
			UnityEngine.Color color = this.gameObject.GetComponent<UnityEngine.Renderer>().material.color;
			color.a = alpha;
			this.gameObject.GetComponent<UnityEngine.Renderer>().material.color = color;
		}
		else
		{
			int alpha = 1;
			UnityEngine.Color color = this.gameObject.GetComponent<UnityEngine.Renderer>().material.color;
			color.a = alpha;
			this.gameObject.GetComponent<UnityEngine.Renderer>().material.color = color;
			// Outside expert mode alpha is 1 and a reflective shader is used.
			this.GetComponent<UnityEngine.Renderer>().material.shader = UnityEngine.Shader.Find( "Reflective/Bumped Specular" );
		}
	}
	
	public virtual void Update()
	{
	}
}
