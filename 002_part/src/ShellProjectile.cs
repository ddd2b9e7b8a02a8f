/*
 * Runs a shell that lives Lifetime seconds and acts on the first object its forward ray meets
 * within dalj units. The owning peer then picks an outcome by what was hit. A target tagged
 * "srbija" or "amerika" gets score, an explosion, a voice clip, currency and damage: directly for
 * objects without a NetworkView, by buffered RPC for the rest. An object named "voda" gets a
 * splash. Anything else gets an explosion and a 0.2-second delay. Each outcome clears the shell's
 * buffered RPCs and destroys it over the network.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class ShellProjectile : MonoBehaviour
{
	public GameObject bulletMark;
	public GameObject MarkObject;
	public GameObject ExplosionPrefab;
	public string tekst;
	public float amount = 101.1f;
	public HitType hitType;
	public RaycastHit hit;
	public RaycastHit ForwardHit;
	public int FireState = 1;
	public GameObject[] NPlayers;
	public GameObject[] NPlayer;
	public GameObject server;
	public Transform vodoskok;
	public float dalj = 67f;
	public GameObject audiovoice;
	public GameObject voiceidiot;
	public string PlayerName;
	public float Lifetime = 6f;
	
	/// <summary>
	/// HitRoutine compares this stored name with the object's name, so voice clips play only for
	/// the local player's shells.
	/// </summary>
	void Awake() => PlayerName = PlayerPrefs.GetString("ime");
	
	IEnumerator Start()
	{
		yield return new WaitForSeconds(Lifetime);
		Network.RemoveRPCs(GetComponent<NetworkView>().viewID);
		Network.Destroy(gameObject);
	}
	
	void Update()
	{
		var forward = transform.TransformDirection(Vector3.forward);
		if (FireState == 1 && Physics.Raycast(transform.position, forward, out ForwardHit, dalj))
		{
			StartCoroutine(HitRoutine());
			FireState = 0;
		}
	}
	
	public IEnumerator HitRoutine()
	{
		if (GetComponent<NetworkView>().isMine)
		{
			if (ForwardHit.transform.tag == "srbija" || ForwardHit.transform.tag == "amerika")
			{
				if (GameObject.Find("scor"))
					GameObject.Find("scor").SendMessage("OnDamage", amount, SendMessageOptions.DontRequireReceiver);
				
				if (ExplosionPrefab)
				{
					Instantiate(ExplosionPrefab, ForwardHit.point, Quaternion.FromToRotation(Vector3.forward, -ForwardHit.normal));
				}
				
				// A tag that differs from the target's means another team was hit and plays
				// audiovoice; a matching tag plays voiceidiot instead.
				if (audiovoice && PlayerName == name && tag != ForwardHit.transform.tag)
					Instantiate(audiovoice, transform.position, Quaternion.FromToRotation(Vector3.forward, -ForwardHit.normal));
				
				if (voiceidiot && PlayerName == name && tag == ForwardHit.transform.tag)
					Instantiate(voiceidiot, transform.position, Quaternion.FromToRotation(Vector3.forward, -ForwardHit.normal));
				
				tekst = name + " hit " + ForwardHit.transform.name;
				// Each team hit adds 5 to both stored counters.
				PlayerPrefs.SetInt("parice", PlayerPrefs.GetInt("parice") + 5);
				PlayerPrefs.SetInt("parice1", PlayerPrefs.GetInt("parice1") + 5);
				GameObject.Find("obaves").SendMessage("OnDamage", tekst, SendMessageOptions.DontRequireReceiver);
				
				// Targets without a NetworkView are damaged only here; networked targets are
				// damaged on every peer through NPDam.
				if (!ForwardHit.transform.gameObject.GetComponent<NetworkView>())
					ForwardHit.transform.SendMessage("OnDamager", amount, SendMessageOptions.DontRequireReceiver);
				
				var ene = ForwardHit.transform;
				if (ene.GetComponent<NetworkView>())
				{
					var enemyName = ene.name;
					// Name and tag are sent so each peer can look up its own copy of the target.
					GetComponent<NetworkView>().RPC("NPDam", RPCMode.AllBuffered, amount, enemyName, ene.tag);
				}
				
				ene.SendMessage("jo", amount, SendMessageOptions.DontRequireReceiver);
				Network.RemoveRPCs(GetComponent<NetworkView>().viewID);
				Network.Destroy(gameObject);
			}
			
			if (ForwardHit.transform.name == "voda")
			{
				if (vodoskok)
					Instantiate(vodoskok, ForwardHit.point, Quaternion.identity);
				
				Network.RemoveRPCs(GetComponent<NetworkView>().viewID);
				Network.Destroy(gameObject);
			}
			
			// Runs only when neither earlier test matched, so plain scenery waits 0.2 seconds
			// after the explosion before removal.
			if (ForwardHit.transform.name != "voda" && ForwardHit.transform.tag != "srbija" && ForwardHit.transform.tag != "amerika")
			{
				if (ExplosionPrefab)
				{
					Instantiate(ExplosionPrefab, ForwardHit.point, Quaternion.FromToRotation(Vector3.forward, -ForwardHit.normal));
				}
				
				yield return new WaitForSeconds(0.2f);
				Network.RemoveRPCs(GetComponent<NetworkView>().viewID);
				Network.Destroy(gameObject);
			}
		}
	}
	
	/// <summary>
	/// Repeats the fallback branch of HitRoutine on its own, and only for the owning peer.
	/// </summary>
	public IEnumerator ExplosionRoutine()
	{
		if (GetComponent<NetworkView>().isMine)
		{
			if (ExplosionPrefab)
			{
				Instantiate(ExplosionPrefab, ForwardHit.point, Quaternion.FromToRotation(Vector3.forward, -ForwardHit.normal));
			}
			
			yield return new WaitForSeconds(0.2f);
			Network.RemoveRPCs(GetComponent<NetworkView>().viewID);
			Network.Destroy(gameObject);
		}
	}
	
	[RPC]
	public void NPDam(float amount, string enemyName, string enemyTag)
	{
		NPlayers = GameObject.FindGameObjectsWithTag(enemyTag);
		var i = 0;
		for (int j = NPlayers.Length; i < j; i++)
		{
			if (NPlayers[i].name == enemyName)
				NPlayers[i].SendMessage("OnDamager", amount, SendMessageOptions.DontRequireReceiver);
		}
	}
}
