/*
 * On the owning peer, spawns one cloneTemplate instance at the pose of every other object tagged
 * avion, and repeats this on every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class NewBehaviourScript35 : MonoBehaviour
{
	public Transform cloneTemplate;
	public string avion;
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		// The tag search runs on every peer each frame, but its result is used only when this peer
		// owns the view.
		GameObject[] planes = GameObject.FindGameObjectsWithTag(avion);
		if ( this.GetComponent<NetworkView>().isMine )
		{
			int index = 0;
			for( int count = planes.Length; index < count; ++index )
			{
				GameObject plane = planes[index];
				if ( plane != this.gameObject )
					Instantiate( (UnityEngine.Object)cloneTemplate, plane.transform.position, plane.transform.rotation );
			}
		}
	}
}
