using System;
using UnityEngine;

[Serializable]
public class NewBehaviourScript46 : MonoBehaviour
{
	public Texture defaultTexture;
	public Texture alternateTexture;
	public int spinSpeed = -12;
	
	public virtual void Start()
	{
		// A stored "avion" of 0, or none, picks defaultTexture; any other value the alternate.
		if ( PlayerPrefs.GetInt("avion") == 0 )
			this.transform.GetComponent<Renderer>().material.mainTexture = defaultTexture;
		else
			this.transform.GetComponent<Renderer>().material.mainTexture = alternateTexture;
	}
	
	public virtual void Update()
	{
		// Spins about Y at spinSpeed degrees per second; default -12.
		this.transform.Rotate( 0, spinSpeed*Time.deltaTime, 0 );
	}
}
