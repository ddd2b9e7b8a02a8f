/*
 * Downloads a text file once at start and stores its contents under the PlayerPrefs key "ip". On
 * any error it stores an empty string instead.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class ipadres : MonoBehaviour
{
	public IEnumerator Start()
	{
		WWW update_post = new WWW("http://game-host.example/data/ip.txt");
		yield return update_post;
		if (string.IsNullOrEmpty(update_post.error))
		{
			PlayerPrefs.SetString("ip", update_post.data);
		}
		else
		{
			PlayerPrefs.SetString("ip", string.Empty);
		}
	}

	public void Update()
	{
	}
}
