/*
 * Moves the camera along its local z axis at Speed units per second (-150, so backward, by
 * default) until Delay seconds pass. When PlayerPrefs "vreal" is 1, it also activates
 * SecondCamera.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class kameraudalj : MonoBehaviour
{
	public int IntroDone;

	public float Speed;

	public float Delay;

	public int vreal;

	public GameObject SecondCamera;

	public kameraudalj()
	{
		Speed = -150f;
		Delay = 5f;
	}

	public IEnumerator Start()
	{
		vreal = PlayerPrefs.GetInt("vreal");
		if (vreal == 1)
		{
			SecondCamera.active = true;
			// This camera keeps only the left half of the screen.
			GetComponent<Camera>().rect = new Rect(0, 0, 0.5f, 1);
		}
		yield return new WaitForSeconds(Delay);
		IntroDone = 1;
	}

	public void Update()
	{
		if (IntroDone == 0)
		{
			transform.Translate(0, 0, Speed * Time.deltaTime);
		}
	}
}
