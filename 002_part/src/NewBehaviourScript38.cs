using System;

[Serializable]
public class NewBehaviourScript38 : UnityEngine.MonoBehaviour
{
	public NewBehaviourScript38()
	{
	}
	
	public virtual void Start()
	{
		// Overwrites the stored "ime" value each time this starts.
		UnityEngine.PlayerPrefs.SetString( "ime", "nosac" );
	}
	
	public virtual void Update()
	{
	}
}
