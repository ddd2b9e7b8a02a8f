/*
 * Each frame, copies DisplayText into the attached GUIText component's text.
 */
using System;
using UnityEngine;

[Serializable]
public class imenep : MonoBehaviour
{
	public string DisplayText;

	public void Start()
	{
	}

	public void Update()
	{
		GetComponent<GUIText>().text = DisplayText;
	}
}
