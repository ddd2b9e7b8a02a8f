using System;
using UnityEngine;

[Serializable]
public class stenapojav : MonoBehaviour
{
	public Transform pojav;
	public GameObject stena;
	public float OffsetRange = 20f;
	public float CurrentOffset = 20f;
	public float IntervalMax = 10f;
	public float CurrentInterval = 10f;
	public float LastSpawnTime = 1f;
	public float MaxHeight = 30f;

	public virtual void Start()
	{
		LastSpawnTime = Time.time;
		CurrentInterval = UnityEngine.Random.Range((float)(IntervalMax / 2), (float)IntervalMax);
		CurrentOffset = UnityEngine.Random.Range((float)(OffsetRange - 8), (float)(OffsetRange + 8));
	}

	public virtual void Update()
	{
		if (GetComponent<NetworkView>().isMine)
			if (!(transform.position.y >= MaxHeight))
				if (!(LastSpawnTime + CurrentInterval >= Time.time))
				{
					LastSpawnTime = Time.time;
					CurrentInterval = UnityEngine.Random.Range((float)(IntervalMax / 2), (float)IntervalMax);
					CurrentOffset = UnityEngine.Random.Range((float)(OffsetRange - 8), (float)(OffsetRange + 8));
					float float1 = CurrentOffset;
					Vector3 vector = pojav.localPosition;
					vector.z = float1;
					Vector3 vector2 = vector;
					pojav.localPosition = vector2;
					Network.Instantiate(stena, new Vector3(pojav.position.x, (int)0, pojav.position.z), stena.transform.rotation, (int)5);
				}
	}
}
