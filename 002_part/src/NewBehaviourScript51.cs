/*
 * Sets the camera's orthographic size from the stored RADAR setting. Level 4 adds 4400*3/6 = 2200
 * for a size of 11200, and integer division truncates the other steps.
 */
using System;
using UnityEngine;

[Serializable]
public class NewBehaviourScript51 : MonoBehaviour
{
	public int radarSize = 9000;
	
	public virtual void Start()
	{
		this.radarSize += 4400*(PlayerPrefs.GetInt("RADAR")-1)/6;
		this.GetComponent<Camera>().orthographicSize = radarSize;
	}
	
	public virtual void Update()
	{
	}
}
