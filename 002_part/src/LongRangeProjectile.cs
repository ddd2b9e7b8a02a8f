/*
 * Fires a long-range raycast shot. Once the owning peer sees it hit, it reports the damage and
 * sends a buffered RPC, so every peer damages the target it finds by name. Start scales damage
 * from the stored gun upgrade and removes the shot after 0.4 seconds.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class LongRangeProjectile : MonoBehaviour
{
	public GameObject bulletMark;
	public GameObject MarkObject;
	public GameObject ExplosionPrefab;
	public string tekst;
	public float amount = 20.1f;
	public HitType hitType;
	public RaycastHit hit;
	public RaycastHit ForwardHit;
	public RaycastHit SecondHit;
	public LayerMask mask;
	public int FireState = 1;
	public GameObject[] NPlayers;
	public GameObject[] NPlayer;
	public NetworkViewID viewI;
	public GameObject server;
	
	IEnumerator Start()
	{
		// The integer math runs before the add: a GUNDAMAGE of 4 gives 30*3/6 = 15, so amount
		// becomes 35.1.
		amount += 30 * (PlayerPrefs.GetInt("GUNDAMAGE") - 1) / 6;
		yield return null;
		yield return null;
		yield return new WaitForSeconds(0.4f);
		Network.RemoveRPCs(GetComponent<NetworkView>().viewID);
		Network.Destroy(gameObject);
	}
	
	void Update()
	{
		var forward = transform.TransformDirection(Vector3.forward);
		// FireState drops to 0 after the first hit, so each shot starts only one HitRoutine.
		if (FireState == 1 && Physics.Raycast(transform.position, forward, out ForwardHit, 5077, mask.value))
		{
			StartCoroutine(HitRoutine());
			FireState = 0;
		}
	}
	
	public IEnumerator HitRoutine()
	{
		// Only the owning peer reports the hit and removes the shot.
		if (GetComponent<NetworkView>().isMine)
		{
			GameObject.Find("scor").SendMessage("OnDamage", amount, SendMessageOptions.DontRequireReceiver);
			tekst = name + " hit " + ForwardHit.transform.name;
			GameObject.Find("obaves").SendMessage("OnDamage", tekst, SendMessageOptions.DontRequireReceiver);
			var ene = ForwardHit.transform;
			if (ene.GetComponent<NetworkView>())
			{
				viewI = ene.GetComponent<NetworkView>().viewID;
				var targetName = ForwardHit.transform.name;
				GetComponent<NetworkView>().RPC("NPDamage", RPCMode.AllBuffered, viewI, amount, targetName);
			}
			
			yield return null;
			Network.RemoveRPCs(GetComponent<NetworkView>().viewID);
			Network.Destroy(gameObject);
		}
	}
	
	[RPC]
	public void NPDamage(NetworkViewID id, float amount, string targetName)
	{
		NPlayers = GameObject.FindGameObjectsWithTag("srbija");
		GameObject[] players = GameObject.FindGameObjectsWithTag("amerika");
		var i = 0;
		for (int j = NPlayers.Length; i < j; i++)
		{
			if (NPlayers[i].name == targetName)
				NPlayers[i].SendMessage("OnDamager", amount, SendMessageOptions.DontRequireReceiver);
		}
		
		int a = 0;
		for (int b = players.Length; a < b; a++)
		{
			if (players[a].name == targetName)
				players[a].SendMessage("OnDamager", amount, SendMessageOptions.DontRequireReceiver);
		}
	}
}
