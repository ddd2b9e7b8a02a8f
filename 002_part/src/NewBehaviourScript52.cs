/*
 * Scales the object uniformly from the stored RADAR setting as 450 plus 300*(RADAR-1)/6, so level
 * 4 gives 600 and a missing key gives 400.
 */
using System;
using UnityEngine;

[Serializable]
public class NewBehaviourScript52 : MonoBehaviour
{
	public virtual void Start()
	{
		int scale = 450 + 300*(PlayerPrefs.GetInt("RADAR")-1)/6;
		this.transform.localScale = new Vector3( scale, scale, scale );
	}
	
	public virtual void Update()
	{
	}
}
