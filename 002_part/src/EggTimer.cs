/*
 * Waits a random time of at least Delay and under Delay + 70 seconds (60 by default, so 60 to
 * 130), then activates HandObject once.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class EggTimer : MonoBehaviour
{
	public GameObject HandObject;

	public float Delay;

	public EggTimer()
	{
		Delay = 60f;
	}

	public IEnumerator Start()
	{
		Delay = UnityEngine.Random.Range(Delay, Delay + 70);
		yield return new WaitForSeconds(Delay);
		HandObject.active = true;
	}

	public void Update()
	{
	}
}
