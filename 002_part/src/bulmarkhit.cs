/*
 * On each left click, casts a ray from the main camera through the cursor and places a bullet mark
 * with a default-hit decal where it strikes.
 */
using System;
using UnityEngine;

[Serializable]
public class bulmarkhit : MonoBehaviour
{
	public GameObject bulletMark;
	
	void Start()
	{
	}
	
	void Update()
	{
		HitType hitType = default(HitType);
		if (Input.GetMouseButtonDown(0))
		{
			RaycastHit hit;
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			if (Physics.Raycast(ray, out hit))
			{
				GameObject mark = Instantiate(bulletMark, hit.point, Quaternion.FromToRotation(Vector3.forward, -hit.normal));
				BulletMarks bm = (BulletMarks)mark.GetComponent("BulletMarks");
				bm.GenerateDecal(hitType, hit.collider.gameObject);
			}
		}
	}
}
