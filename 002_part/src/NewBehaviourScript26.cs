/*
 * On peers that don't own this NetworkView, spawns a local instance of prefab at this object's
 * pose, then copies this object's position and rotation onto it every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class NewBehaviourScript26 : MonoBehaviour
{
	public GameObject spawnedCopy;
	public GameObject prefab;
	
	public virtual void Start()
	{
		if ( !this.GetComponent<NetworkView>().isMine )
			this.spawnedCopy = (GameObject)Instantiate( (UnityEngine.Object)this.prefab, this.transform.position, this.transform.rotation );
	}
	
	public virtual void Update()
	{
		// Unity's bool test on the object is false both before a copy exists and after the copy
		// has been destroyed.
		if ( this.spawnedCopy )
		{
			this.spawnedCopy.transform.position = this.transform.position;
			this.spawnedCopy.transform.rotation = this.transform.rotation;
		}
	}
}
