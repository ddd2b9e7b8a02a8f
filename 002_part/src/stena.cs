/*
 * Raises one random entry of sten for a random time unless the spawn spot is rejected. With
 * CheckMode 0, Start destroys the object if its x lies strictly between -9 and 9, or if it is
 * closer than razd to any object tagged nepr or nepr1. Update lifts the chosen entry at RiseSpeed
 * per second until the coroutine's wait ends, sets RiseFinished and destroys part and part1.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class stena : MonoBehaviour
{
	public Transform[] sten;
	public float RiseSpeed = 6f;
	public GameObject part;
	public GameObject part1;
	public float max = 5f;
	public int RiseFinished;
	public int ActiveIndex = 1;
	public int CheckMode = 0;
	public string nepr = "amerika";
	public string nepr1 = "srbija";
	public float razd = 25f;

	public virtual IEnumerator Start()
	{
		if (CheckMode == 0)
		{
			if (!(transform.position.x <= -9))
				if (!(transform.position.x >= 9))
					Destroy(gameObject);
			GameObject[] nep = GameObject.FindGameObjectsWithTag(nepr);
			int i = 0;
			int count = nep.Length;
			while (i < count)
			{
				if (!((nep[i].transform.position - transform.position).magnitude >= razd))
					Destroy(gameObject);
				i += 1;
			}
			GameObject[] nep1 = GameObject.FindGameObjectsWithTag(nepr1);
			int j = 0;
			int count1 = nep1.Length;
			while (j < count1)
			{
				if (!((nep1[j].transform.position - transform.position).magnitude >= razd))
					Destroy(gameObject);
				j += 1;
			}
		}
		ActiveIndex = UnityEngine.Random.Range(0, sten.Length);
		sten[ActiveIndex].gameObject.active = true;
		// Float Random.Range includes both ends, so the rise lasts 2 to 5 seconds by default.
		float vr = UnityEngine.Random.Range(max - 3f, max);
		yield return new WaitForSeconds(vr);
		this.RiseFinished = 1;
		Destroy(part);
		Destroy(part1);
	}

	public virtual void Update()
	{
		if (this.RiseFinished == 0)
			sten[ActiveIndex].Translate(0f, RiseSpeed * Time.deltaTime, 0f);
	}
}
