/*
 * bomba spawns paljba with a scatter that grows with distance to the first Enemy-tagged object.
 */
using System;
using UnityEngine;

[Serializable]
public class tenkpuc : MonoBehaviour
{
	private float uda;
	public float preciznost = 2f;
	public Transform paljba;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		Transform target;
		Vector3 offset = default(Vector3);
		if (GameObject.FindWithTag("Enemy"))
		{
			target = GameObject.FindWithTag("Enemy").transform;
			offset = transform.position - target.position;
		}
		// The scatter radius is (distance − 50) / preciznost, so 250 units away with preciznost 2
		// gives 100. With no enemy, the offset stays zero and the radius is 25.
		uda = preciznost / (offset.magnitude - 50);
	}

	public virtual void bomba()
	{
		Vector3 scatter = UnityEngine.Random.onUnitSphere;
		Vector3 spawnPoint = transform.TransformPoint(Vector3.up * 1.5f) + scatter / uda;
		Transform cl;
		cl = (Transform)UnityEngine.Object.Instantiate(paljba, spawnPoint, Quaternion.identity);
	}
}
