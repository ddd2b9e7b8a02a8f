/*
 * Turns toward TargetCamera and, while within 150 units, shows plane and a full-width GUI strip
 * over the top seventh of the screen.
 */
using System;
using UnityEngine;

[Serializable]
public class strelnos : MonoBehaviour
{
	public Transform TargetCamera;
	public GameObject plane;
	public float LastVisibleTime;
	public Texture IndicatorTexture;
	public int IsVisible;

	public virtual void Start()
	{
		LastVisibleTime = Time.time;
	}

	public virtual void Update()
	{
		transform.LookAt(TargetCamera);
		if (LastVisibleTime + 0.5f < Time.time || !((transform.position - TargetCamera.position).magnitude <= 150))
		{
			plane.GetComponent<MeshRenderer>().enabled = false;
			this.IsVisible = 0;
		}
		else
		{
			plane.GetComponent<MeshRenderer>().enabled = true;
			this.IsVisible = 1;
		}
		// Restarting the timer once it is over 1 s old makes the indicator blink: it shows for 0.5
		// s, then hides for about 0.5 s.
		if (!(LastVisibleTime + 1 >= Time.time))
			LastVisibleTime = Time.time;
	}

	public virtual void OnGUI()
	{
		if (this.IsVisible == 1)
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height / 7), IndicatorTexture);
	}
}
