/*
 * When stored "vreal" is 1, enables the VR camera and shrinks this camera to the left half of the
 * screen.
 */
using System;
using UnityEngine;

[Serializable]
public class camnosac : MonoBehaviour
{
	public GameObject VrCameraObject;
	
	void Start()
	{
		if (PlayerPrefs.GetInt("vreal") == 1)
		{
			VrCameraObject.active = true;
			GetComponent<Camera>().rect = new Rect(0, 0, 0.5f, 1);
		}
	}
	
	void Update()
	{
	}
	
	void OnGUI()
	{
	}
}
