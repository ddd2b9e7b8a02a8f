/*
 * Stores the string "nosac" under the PlayerPrefs key "ime" when it starts.
 */
using System;
using UnityEngine;

[Serializable]
public class NewBehaviourScript38 : MonoBehaviour
{
	public virtual void Start()
	{
		PlayerPrefs.SetString( "ime", "nosac" );
	}
	
	public virtual void Update()
	{
	}
}
