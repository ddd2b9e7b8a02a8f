/*
 * Casts two forward rays each frame for a short-range shot. A 70-unit ray against all layers
 * leaves an explosion and a bullet-mark decal. A 77-unit masked ray applies damage directly
 * through SendMessage. Only the owning peer acts on either, and both end by clearing the shot's
 * buffered RPCs and destroying it over the network.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Projectile : MonoBehaviour
{
	public GameObject bulletMark;
	public GameObject MarkObject;
	public GameObject ExplosionPrefab;
	public string tekst;
	public int amount = 101;
	public HitType hitType;
	public RaycastHit hit;
	public RaycastHit ForwardHit;
	public LayerMask mask;
	public int FireState = 1;
	
	void Start()
	{
	}
	
	void Update()
	{
		var forward = transform.TransformDirection(Vector3.forward);
		if (FireState == 1 && Physics.Raycast(transform.position, forward, out hit, 70))
		{
			StartCoroutine(DelayedExplosionRoutine());
			FireState = 0;
		}
		
		// Unlike the first ray, this one is not gated by FireState, so it calls ApplyHit on any
		// frame the masked ray hits.
		if (Physics.Raycast(transform.position, forward, out ForwardHit, 77, mask.value))
		{
			ApplyHit();
			FireState = 0;
		}
	}
	
	public void ApplyHit()
	{
		if (GetComponent<NetworkView>().isMine)
		{
			GameObject.Find("scor").SendMessage("OnDamage", amount, SendMessageOptions.DontRequireReceiver);
			// FromToRotation(forward, -normal) points the spawned object's forward axis into the
			// struck surface.
			Instantiate(ExplosionPrefab, ForwardHit.point, Quaternion.FromToRotation(Vector3.forward, -ForwardHit.normal));
			tekst = name + " hit " + ForwardHit.transform.name;
			GameObject.Find("obaves").SendMessage("OnDamage", tekst, SendMessageOptions.DontRequireReceiver);
			ForwardHit.transform.SendMessage("OnDamage", amount, SendMessageOptions.DontRequireReceiver);
			Network.RemoveRPCs(GetComponent<NetworkView>().viewID);
			Network.Destroy(gameObject);
		}
	}
	
	IEnumerator DelayedExplosionRoutine()
	{
		if (GetComponent<NetworkView>().isMine)
		{
			Instantiate(ExplosionPrefab, hit.point, Quaternion.FromToRotation(Vector3.forward, -hit.normal));
			// The mark appears 0.2 seconds after the explosion, at the point stored when the first
			// ray hit.
			yield return new WaitForSeconds(0.2f);
			MarkObject = Instantiate(bulletMark, hit.point, Quaternion.FromToRotation(Vector3.forward, -hit.normal));
			BulletMarks bm = (BulletMarks)MarkObject.GetComponent("BulletMarks");
			bm.GenerateDecal(hitType, hit.collider.gameObject);
			Network.RemoveRPCs(GetComponent<NetworkView>().viewID);
			Network.Destroy(gameObject);
		}
	}
}
