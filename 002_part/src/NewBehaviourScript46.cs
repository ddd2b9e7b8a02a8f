using System;

[Serializable]
public class NewBehaviourScript46 : UnityEngine.MonoBehaviour
{
	public UnityEngine.Texture defaultTexture;
	public UnityEngine.Texture alternateTexture;
	public int spinSpeed = -12;
	
	public virtual void Start()
	{
		// Any stored "avion" value other than 0, including unset, picks the alternate texture...
		// correction: unset reads as 0 and picks defaultTexture.
		if ( UnityEngine.PlayerPrefs.GetInt("avion") == 0 )
			this.transform.GetComponent<UnityEngine.Renderer>().material.mainTexture = defaultTexture;
		else
			this.transform.GetComponent<UnityEngine.Renderer>().material.mainTexture = alternateTexture;
	}
	
	public virtual void Update()
	{
		// Spins about Y at spinSpeed degrees per second; default -12.
		this.transform.Rotate( (float)(0), (float)(spinSpeed)*UnityEngine.Time.deltaTime, (float)(0) );
	}
}
