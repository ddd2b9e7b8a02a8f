/*
 * Start and Update are both empty, so the component has no behavior.
 */
using System;
using UnityEngine;

[Serializable]
public class toppuc : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}
}
