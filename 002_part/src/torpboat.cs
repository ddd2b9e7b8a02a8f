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
		yield return new WaitForSeconds((float)1);
		GameObject[] cilji = GameObject.FindGameObjectsWithTag(tagnep);
		int i = 0;
		GameObject[] temp_array = cilji;
		int temp_array_length = temp_array.Length;
		while (i < temp_array_length)
		{
			if (((UnityEngine.Object)temp_array[i]).name == "metan")
				Target = temp_array[i];
			i += 1;
		}
	}
	
	public virtual IEnumerator ResetAvoidance()
	{
		yield return new WaitForSeconds((float)3);
		Avoiding = 0;
	}

	public virtual void Update()
	{
		if (TargetsFound == 0)
		{
			GameObject[] kon = GameObject.FindGameObjectsWithTag(tagnep);
			int i = 0;
			GameObject[] temp_array = kon;
			int temp_array_length = temp_array.Length;
			while (i < temp_array_length)
			{
				// The search ends only once the target named "metan" is found.
				if (((UnityEngine.Object)temp_array[i]).name == "metan")
				{
					Target = temp_array[i];
					TargetsFound = 1;
				}
				i += 1;
			}
		}
		transform.Translate((float)0, (float)0, (float)(Speed * Time.deltaTime));
		RaycastHit hit = default(RaycastHit);
		Vector3 forward = transform.TransformDirection(Vector3.forward);
		if (Physics.Raycast(ProbePoint.position, forward, out hit, (float)skret))
		{
			Avoiding = 1;
			StartCoroutine(ResetAvoidance());
			transform.Rotate((float)0, (float)(12 * Time.deltaTime), (float)0);
		}
		if (Avoiding == 1)
			transform.Rotate((float)0, (float)(12 * Time.deltaTime), (float)0);
		else
		{
			if ((UnityEngine.Object)Target != (UnityEngine.Object)null)
				transform.LookAt(Target.transform);
		}
		if (GetComponent<NetworkView>().isMine)
			if ((UnityEngine.Object)Target != (UnityEngine.Object)null)
				if (!((Target.transform.position - transform.position).magnitude >= MaxRange))
					if (!(LastLaunchTime + vreisp >= Time.time))
						if (TorpedoCount < MaxTorpedoes)
						{
							LastLaunchTime = Time.time;
							Transform cl;
							cl = (Transform)(Transform)Network.Instantiate(torpedo, LaunchPoint.position, LaunchPoint.rotation, (int)3);
							int j = UnityEngine.Random.Range((int)(-7), (int)7);
							float x = cl.position.x + j;
							Vector3 position = cl.position;
							position.x = x;
							Vector3 position1 = position;
							cl.position = position1;
							TorpedoCount++;
							GetComponent<NetworkView>().RPC("daj", RPCMode.AllBuffered, new object[] { (object)TorpedoCount });
							if ((UnityEngine.Object)impact != (UnityEngine.Object)null)
								audioSource.PlayOneShot(impact, (float)0.9f);
						}
	}

	[RPC]
	public virtual void daj(int bbk)
	{
		TorpedoCount = (int)bbk;
	}
}
