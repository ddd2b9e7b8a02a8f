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
		var BulletMarkPrefab = null as GameObject;
		HitType ht = default(HitType);
		if (Input.GetMouseButtonDown(0))
		{
			RaycastHit hit;
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			if (Physics.Raycast(ray, out hit))
			{
				BulletMarkPrefab = Instantiate(bulletMark, hit.point, Quaternion.FromToRotation(Vector3.forward, -hit.normal));
				BulletMarks bm = (BulletMarks)BulletMarkPrefab.GetComponent("BulletMarks");
				bm.GenerateDecal(ht, hit.collider.gameObject);
			}
		}
	}
}
