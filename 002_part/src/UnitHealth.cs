/*
 * Holds health for the local player's unit, renamed after the stored player name and sized from
 * the stored upgrade. The unit is removed once its player object disappears or its health runs
 * out. Each damage call broadcasts the new value to all team-tagged objects.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class UnitHealth : MonoBehaviour
{
	public GameObject avio;
	public float Health = 20f;
	public string Label;
	public int ReadyFlag;
	
	IEnumerator Start()
	{
		name = PlayerPrefs.GetString("ime") + "a";
		// Integer math: HEALTH 2 gives 220/6 = 36, so Health is 136; HEALTH 4 gives 210.
		Health = 100 + 220 * (PlayerPrefs.GetInt("HEALTH") - 1) / 6;
		string nam = PlayerPrefs.GetString("ime");
		yield return null;
		avio = GameObject.Find(nam);
		// avio is looked up only once above, so if that lookup failed, Update destroys the unit as
		// soon as this flag is set.
		yield return new WaitForSeconds(3.3f);
		ReadyFlag = 1;
	}
	
	void Update()
	{
		if (ReadyFlag == 1 && !avio)
			Destroy(gameObject);
	}
	
	public void TakeDamage(float amount)
	{
		Health -= amount;
		GameObject[] NPlayers = GameObject.FindGameObjectsWithTag("srbija");
		GameObject[] NPlayer = GameObject.FindGameObjectsWithTag("amerika");
		var i = 0;
		for (int count = NPlayers.Length; i < count; i++)
		{
			NPlayers[i].SendMessage("OnDamag", Health, SendMessageOptions.DontRequireReceiver);
		}
		
		int j = 0;
		for (int count = NPlayer.Length; j < count; j++)
		{
			NPlayer[j].SendMessage("OnDamag", Health, SendMessageOptions.DontRequireReceiver);
		}
		
		// Zero or less destroys the unit, after the final value has already been broadcast.
		if (!(Health > 0))
			Destroy(gameObject);
	}
	
	public void unisti()
	{
		Destroy(gameObject);
	}
}
