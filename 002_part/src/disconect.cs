/*
 * Restores normal time, then after 0.2 seconds leaves the network session and unregisters the
 * host.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class disconect : MonoBehaviour
{
	IEnumerator Start()
	{
		Time.timeScale = 1;
		yield return new WaitForSeconds(0.2f);
		Network.Destroy(gameObject);
		Network.Disconnect();
		MasterServer.UnregisterHost();
	}
	
	void Update()
	{
	}
}
