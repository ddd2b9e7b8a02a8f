/*
 * Drives a boat forward, steering toward the object named metan among those tagged tagnep and
 * launching networked torpedoes at it. A forward probe ray of length skret switches the boat to a
 * steady turn, and ResetAvoidance clears the flag 3 s after each hit. Only the owning peer
 * launches, at most MaxTorpedoes in all and one every vreisp seconds while the target is within
 * MaxRange. The count is synced to all peers through the buffered daj call.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class torpboat : MonoBehaviour
{
	public float Speed = 15f;
	public string tagnep = "amerika";
	public GameObject Target;
	public Transform torpedo;
	public float LastLaunchTime;
	public Transform LaunchPoint;
	public int MaxTorpedoes = 4;
	public int TorpedoCount;
	public Transform ProbePoint;
	public int MaxRange = 2000;
	public float vreisp = 8f;
	public int skret = 500;
	public int TargetsFound;
	public int Avoiding;
	public AudioClip impact;
	public AudioSource audioSource;

	public virtual IEnumerator Start()
	{
		if (GetComponent<AudioSource>())
			audioSource = GetComponent<AudioSource>();
		LastLaunchTime = Time.time;
		yield return null;
		// Start waits a frame plus one second before its own search, while Update searches every
		// frame until it finds the target.
		yield return new WaitForSeconds(1f);
		GameObject[] cilji = GameObject.FindGameObjectsWithTag(tagnep);
		int i = 0;
		int count = cilji.Length;
		while (i < count)
		{
			if (cilji[i].name == "metan")
				Target = cilji[i];
			i += 1;
		}
	}
	
	public virtual IEnumerator ResetAvoidance()
	{
		yield return new WaitForSeconds(3f);
		Avoiding = 0;
	}

	public virtual void Update()
	{
		if (TargetsFound == 0)
		{
			GameObject[] kon = GameObject.FindGameObjectsWithTag(tagnep);
			int i = 0;
			int count = kon.Length;
			while (i < count)
			{
				// The search ends only once the target named "metan" is found.
				if (kon[i].name == "metan")
				{
					Target = kon[i];
					TargetsFound = 1;
				}
				i += 1;
			}
		}
		transform.Translate(0f, 0f, Speed * Time.deltaTime);
		RaycastHit hit = default(RaycastHit);
		Vector3 forward = transform.TransformDirection(Vector3.forward);
		if (Physics.Raycast(ProbePoint.position, forward, out hit, skret))
		{
			Avoiding = 1;
			StartCoroutine(ResetAvoidance());
			// On a hit frame, this turn and the one below both run, giving 24 degrees per second.
			transform.Rotate(0f, 12 * Time.deltaTime, 0f);
		}
		if (Avoiding == 1)
			transform.Rotate(0f, 12 * Time.deltaTime, 0f);
		else
		{
			if (Target != null)
				transform.LookAt(Target.transform);
		}
		if (GetComponent<NetworkView>().isMine)
			if (Target != null)
				if (!((Target.transform.position - transform.position).magnitude >= MaxRange))
					if (!(LastLaunchTime + vreisp >= Time.time))
						if (TorpedoCount < MaxTorpedoes)
						{
							LastLaunchTime = Time.time;
							Transform cl;
							cl = (Transform)Network.Instantiate(torpedo, LaunchPoint.position, LaunchPoint.rotation, 3);
							// Int Random.Range excludes 7, so the launch is shifted by -7 to 6
							// units along world x.
							int spread = UnityEngine.Random.Range(-7, 7);
							float x = cl.position.x + spread;
							Vector3 position = cl.position;
							position.x = x;
							cl.position = position;
							TorpedoCount++;
							GetComponent<NetworkView>().RPC("daj", RPCMode.AllBuffered, new object[] { TorpedoCount });
							if (impact != null)
								audioSource.PlayOneShot(impact, 0.9f);
						}
	}

	[RPC]
	public virtual void daj(int count)
	{
		TorpedoCount = count;
	}
}
