/*
 * Reads rank and counters from PlayerPrefs at start. When rank exceeds 1, it may first impose a
 * timed wait, then activates govor, spawns a copy of net and saves vara back as varalica1. OnGUI
 * draws the rank, any countdown and a Single button that loads level ww4singlepravi.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class insnet : MonoBehaviour
{
	public GameObject net;

	public float WaitDelay;

	public int rank;

	public GUISkin skin;

	public int vara;

	public int vara1;

	public int varavise;

	public int vrevar;

	public float StartTime;

	public int LeaveState;

	public GameObject govor;

	public insnet()
	{
		WaitDelay = 3f;
		rank = 1;
		vrevar = 60;
		StartTime = 1f;
	}

	public IEnumerator Start()
	{
		StartTime = Time.time;
		rank = PlayerPrefs.GetInt("rank");
		vara = PlayerPrefs.GetInt("varalica");
		vara1 = PlayerPrefs.GetInt("varalica1");
		varavise = PlayerPrefs.GetInt("varalicavise");
		if (rank > 1)
		{
			// The wait applies only when vara leads vara1 by two or more. Saving vara into
			// varalica1 afterwards skips the wait next time unless vara rises again.
			if (vara > vara1 + 1)
			{
				// The wait grows by 60 seconds per varavise. For example, varavise 2 gives 60 +
				// 120 = 180 seconds.
				vrevar += 60 * varavise;
				LeaveState = 1;
				yield return new WaitForSeconds(vrevar);
				LeaveState = 2;
			}
			yield return new WaitForSeconds(WaitDelay);
			govor.active = true;
			Instantiate(net, net.transform.position, net.transform.rotation);
			PlayerPrefs.SetInt("varalica1", vara);
		}
	}

	public void Update()
	{
	}

	public void OnGUI()
	{
		GUI.skin = skin;
		skin.label.fontSize = Screen.height / 18;
		skin.button.fontSize = Screen.height / 18;
		// Shows the stored rank plus one, so a stored 2 reads RANK: 3.
		GUI.Label(new Rect(Screen.width / 3.3f + Screen.height / 7, Screen.height / 139, Screen.width, Screen.height), "   RANK: " + (rank + 1).ToString("f0"));
		skin.label.fontSize = Screen.height / 12;
		if (LeaveState == 1)
		{
			GUI.Label(new Rect(Screen.width / 4, Screen.height / 3, Screen.width / 2, Screen.height), "You left last game. You need to wait   " + vrevar.ToString("f0") + " sec");
			skin.label.fontSize = Screen.height / 8;
			// Remaining seconds are vrevar + StartTime - Time.time. For example, 180 + 1 - 61 =
			// 120.
			GUI.Label(new Rect(Screen.width / 2.3f, 2 * Screen.height / 3, Screen.width / 2, Screen.height), (vrevar + StartTime - Time.time).ToString("f0") + " sec");
		}
		if (GUI.Button(new Rect(8 * Screen.width / 23, Screen.height - Screen.height / 9, Screen.width / 3.7f, Screen.height / 10), "Single"))
		{
			Application.LoadLevel("ww4singlepravi");
			PlayerPrefs.SetInt("singl", 0);
			PlayerPrefs.SetInt("avion", 0);
			Handheld.StartActivityIndicator();
			// Finds the spawned copy by the "(Clone)" suffix Unity adds to instantiated names.
			Destroy(GameObject.Find("net(Clone)"));
		}
	}
}
