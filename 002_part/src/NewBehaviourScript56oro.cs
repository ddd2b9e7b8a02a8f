using System;

[Serializable]
public class NewBehaviourScript56oro : UnityEngine.MonoBehaviour
{
	public float transparency = 0.3f;
	
	public virtual void Start()
	{
		// Expert mode uses a transparent shader with alpha transparency, default 0.3.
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
			// Outside expert mode alpha returns to 1 with a plain diffuse shader.
			this.GetComponent<UnityEngine.Renderer>().material.shader = UnityEngine.Shader.Find( "Diffuse" );
		}
	}
	
	public virtual void Update()
	{
	}
}
