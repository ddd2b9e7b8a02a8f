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
			GameObject[] temp_array = nep;
			int temp_array_length = temp_array.Length;
			while (i < temp_array_length)
			{
				if (!((temp_array[i].transform.position - transform.position).magnitude >= razd))
					Destroy(gameObject);
				i += 1;
			}
			GameObject[] nep1 = GameObject.FindGameObjectsWithTag(nepr1);
			int i0 = 0;
			GameObject[] temp_array0 = nep1;
			int temp_array_length0 = temp_array0.Length;
			while (i0 < temp_array_length0)
			{
				if (!((temp_array0[i0].transform.position - transform.position).magnitude >= razd))
					Destroy(gameObject);
				i0 += 1;
			}
		}
		ActiveIndex = UnityEngine.Random.Range(0, sten.Length);
		sten[ActiveIndex].gameObject.active = true;
		float vr = UnityEngine.Random.Range((float)(max - 3f), max);
		yield return new WaitForSeconds((float)vr);
		this.RiseFinished = 1;
		Destroy(part);
		Destroy(part1);
	}

	public virtual void Update()
	{
		if (this.RiseFinished == 0)
			sten[ActiveIndex].Translate((float)0, (float)(RiseSpeed * Time.deltaTime), (float)0);
	}
}
