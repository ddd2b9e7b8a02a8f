/*
 * Aims a turret head at objects tagged TargetTag within Range and fires each FireInterval, but
 * damage lands only if the head points within FireAngle of the target. Damage goes by name: the
 * buffered damn call makes every peer find the target with GameObject.Find and send it OnDamager.
 * Start therefore first gives the turret a numbered name and broadcasts it through dam. OnDamager
 * subtracts on every peer, but only the owner removes the turret.
 */
using System;
using UnityEngine;

[Serializable]
public class Turret : MonoBehaviour
{
	public Transform TurretHead;
	public Transform[] Muzzles;
	public float FireInterval = 1f;
	public int Range = 2000;
	public float damag = 4f;
	public string TargetTag;
	public float damping = 2.5f;
	public float damp11 = 2.5f;
	public float damp2 = 12f;
	public float LastShotTime = 1f;
	public GameObject ShellEffect;
	public GameObject metak;
	public Transform prot;
	public float FireAngle = 8f;
	public float zivot = 30f;
	public float coneAngle = 1.5f;
	public Transform udar;
	public float doddamp11 = 1.1f;
	public float angle7 = 11f;

	public virtual void Start()
	{
		// Int Random.Range excludes 1000, so the suffix is 0 to 999; AllBuffered also renames
		// copies on peers that join later.
		string suffix = UnityEngine.Random.Range(0, 1000).ToString("f0");
		name = name + suffix;
		GetComponent<NetworkView>().RPC("dam", RPCMode.AllBuffered, new object[] { gameObject.name });
	}

	public virtual void Update()
	{
		GameObject[] ene = GameObject.FindGameObjectsWithTag(TargetTag);
		int i = 0;
		while (i < ene.Length)
		{
			if (!((ene[i].transform.position - transform.position).magnitude >= Range))
			{
				prot = ene[i].transform;
				Quaternion q = Quaternion.LookRotation(prot.transform.position - transform.position);
				TurretHead.rotation = Quaternion.Slerp(TurretHead.rotation, q, Time.deltaTime * damping);
				// Fires once Time.time passes LastShotTime plus FireInterval, which is after 2 s
				// with the defaults. Resetting the time here means only the first in-range target
				// checked after the wait fires in that frame.
				if (!(LastShotTime + FireInterval >= Time.time))
				{
					LastShotTime = Time.time;
					Vector3 forward = prot.position - transform.position;
					angle7 = Vector3.Angle(forward, TurretHead.forward);
					if (!(angle7 >= FireAngle))
					{
						GetComponent<NetworkView>().RPC("damn", RPCMode.AllBuffered, new object[] { prot.name, damag });
						// A hit speeds the next turns to damp2, and a miss slows them to
						// doddamp11.
						damping = damp2;
						RaycastHit hit; Physics.Raycast(TurretHead.position, TurretHead.forward, out hit, Range);
						if (hit.transform != null)
						{
							Transform spark = (Transform)UnityEngine.Object.Instantiate(udar);
							spark.position = hit.point;
						}
					}
					else
						damping = doddamp11;
					Transform[] muzzles = Muzzles;
					int muzzleCount = muzzles.Length;
					int m = 0;
					while (m < muzzleCount)
					{
						Quaternion spread = Quaternion.Euler(UnityEngine.Random.Range(-coneAngle, coneAngle), UnityEngine.Random.Range(-coneAngle, coneAngle), 0f);
						UnityEngine.Object.Instantiate(ShellEffect, muzzles[m].position, muzzles[m].rotation);
						UnityEngine.Object.Instantiate(metak, muzzles[m].position, muzzles[m].rotation * spread);
						m += 1;
					}
				}
			}
			i += 1;
		}
	}

	public virtual void OnDamager(float am)
	{
		zivot -= am;
		if (GetComponent<NetworkView>().isMine)
			if (!(zivot > 0))
			{
				Destroy(gameObject);
				Network.RemoveRPCs(GetComponent<NetworkView>().viewID);
				Network.Destroy(gameObject);
			}
	}

	[RPC]
	public virtual void dam(string newName)
	{
		gameObject.name = newName;
	}

	[RPC]
	public virtual void damn(string targetName, float damage)
	{
		GameObject go = GameObject.Find(targetName);
		// A call replayed after the target is gone finds nothing to damage.
		if (go)
			go.SendMessage("OnDamager", damage);
	}
}
