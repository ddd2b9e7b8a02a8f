using System;

[Serializable]
public class NewBehaviourScript54 : UnityEngine.MonoBehaviour
{
	public float transparency = 0.3f;
	
	public virtual void Start()
	{
		// In expert mode the mesh turns see-through at transparency; otherwise alpha is set back
		// to 1 before the shader swap.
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
			// The shader is swapped after the colour, unlike the expert branch, where the shader
			// comes first.
			this.GetComponent<UnityEngine.Renderer>().material.shader = UnityEngine.Shader.Find( "Transparent/Cutout/Bumped Specular" );
		}
	}
	
	public virtual void Update()
	{
	}
}
