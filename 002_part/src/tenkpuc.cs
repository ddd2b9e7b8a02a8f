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
		Vector3 vector = default(Vector3);
		if (GameObject.FindWithTag("Enemy"))
		{
			target = GameObject.FindWithTag("Enemy").transform;
			vector = transform.position - target.position;
		}
		uda = preciznost / (vector.magnitude - 50);
	}

	public virtual void bomba()
	{
		Vector3 position = UnityEngine.Random.onUnitSphere;
		Vector3 position0 = transform.TransformPoint(Vector3.up * 1.5f) + position / uda;
		Transform cl;
		cl = (Transform)UnityEngine.Object.Instantiate(paljba, position0, Quaternion.identity);
	}
}
