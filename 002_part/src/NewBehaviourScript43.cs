/*
 * At start, resets the "novac1" PlayerPrefs value to 0 and spawns one copy of scor; DestroyObject
 * removes this GameObject.
 */
using System;
using UnityEngine;

[Serializable]
public class NewBehaviourScript43 : MonoBehaviour
{
	public GameObject scor;
	public GameObject rezul;
	
	public virtual void Start()
	{
		PlayerPrefs.SetInt( "novac1", 0 );
		Instantiate( (UnityEngine.Object)scor );
	}
	
	public virtual void DestroyObject()
	{
		Destroy( this.gameObject );
	}
}
