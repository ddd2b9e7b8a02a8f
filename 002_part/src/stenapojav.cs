/*
 * On the owning peer, while the object is below MaxHeight, spawns a networked copy of stena after
 * each random interval, at ground height under a marker moved to a random local z.
 */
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
		// Start only sets the first wait without spawning: 5 to 10 s with the defaults, with an
		// offset of 12 to 28 units from OffsetRange ± 8.
		CurrentInterval = UnityEngine.Random.Range(IntervalMax / 2, IntervalMax);
		CurrentOffset = UnityEngine.Random.Range(OffsetRange - 8, OffsetRange + 8);
	}

	public virtual void Update()
	{
		if (GetComponent<NetworkView>().isMine)
			if (!(transform.position.y >= MaxHeight))
				if (!(LastSpawnTime + CurrentInterval >= Time.time))
				{
					LastSpawnTime = Time.time;
					CurrentInterval = UnityEngine.Random.Range(IntervalMax / 2, IntervalMax);
					CurrentOffset = UnityEngine.Random.Range(OffsetRange - 8, OffsetRange + 8);
					Vector3 localPosition = pojav.localPosition;
					localPosition.z = CurrentOffset;
					pojav.localPosition = localPosition;
					Network.Instantiate(stena, new Vector3(pojav.position.x, 0, pojav.position.z), stena.transform.rotation, 5);
				}
	}
}
