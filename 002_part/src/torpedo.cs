/*
 * Drives a networked torpedo at a fixed Depth toward the object named metan among those tagged
 * SourceTag, exploding on the first thing within RaycastRange ahead. Only the owning peer moves it
 * and sends the buffered dan call. That call makes every peer look up the hit object by name and
 * send it OnDamager, so Start renames the torpedo and shares the name through dam. OnDamager
 * spawns raspad and removes the torpedo once health reaches zero. OnGUI draws a health bar above
 * it.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class torpedo : MonoBehaviour
{
	public float Speed = 50f;
	public Transform targ;
	public int zivot = 10;
	public GameObject DimEffect;
	public Transform raspad;
	public Transform raspad1;
	public Transform player;
	public float Radius = 20f;
	public int Armed;
	public float damping = 1.2f;
	public string ObjectiveTag = "cilj";
	public float Depth = 25f;
	public string SourceTag = "srbija";
	public int damage = 3;
	public int magnituda = 1000;
	public GameObject MainCamera;
	public Texture texpoz;
	public Texture HealthBarFill;
	public Texture texpl;
	public int MaxDistance = 6000;
	public int BarLength = 200;
	public int CurrentHealth = 20;
	public int magni = 1200;
	public int AvionId;
	public Material matcrv;
	public Material matpl;
	public GameObject radar;
	public GameObject spawn;
	public Transform nosac;
	public int baba;
	public string BaseName = "torpedo";
	public int ArmingComplete;
	public int RaycastRange = 3;
	public int ExplosionSent;
	public string tagime = "amerika";

	public virtual IEnumerator Start()
	{
		GameObject[] tatak = GameObject.FindGameObjectsWithTag(SourceTag);
		int i = 0;
		int count = tatak.Length;
		while (i < count)
		{
			if (tatak[i].name == "metan")
			{
				targ = tatak[i].transform;
				nosac = targ.parent;
			}
			// The audio check sits inside the loop, so it runs only when at least one SourceTag
			// object exists.
			if (PlayerPrefs.GetInt("botovi") == 1)
				if (transform.tag == tagime)
					GetComponent<AudioSource>().enabled = true;
			i += 1;
		}
		if (PlayerPrefs.GetInt("avion") == AvionId)
		{
			HealthBarFill = texpl;
			matcrv = matpl;
		}
		MainCamera = GameObject.FindGameObjectWithTag("MainCamera");
		// CurrentHealth keeps the starting health, which OnGUI uses as the full bar width.
		CurrentHealth = zivot;
		int rnd = UnityEngine.Random.Range(0, 1000);
		name = BaseName + rnd.ToString("f0");
		GetComponent<NetworkView>().RPC("dam", RPCMode.OthersBuffered, new object[] { gameObject.name });
		yield return new WaitForSeconds(5f);
		ArmingComplete = 1;
	}

	public virtual void Update()
	{
		if (GetComponent<NetworkView>().isMine)
		{
			RaycastHit hit = default(RaycastHit);
			Vector3 forward = transform.TransformDirection(Vector3.forward);
			if (Physics.Raycast(transform.position, forward, out hit, RaycastRange))
			{
				Destroy(gameObject);
				Transform cl;
				cl = (Transform)UnityEngine.Object.Instantiate(raspad, transform.position, transform.rotation);
				// ExplosionSent keeps dan from being sent twice for the same torpedo.
				if (ExplosionSent == 0)
				{
					GetComponent<NetworkView>().RPC("dan", RPCMode.AllBuffered, new object[] { hit.transform.name, damage });
					ExplosionSent = 1;
				}
				Network.RemoveRPCs(GetComponent<NetworkView>().viewID);
				Network.Destroy(gameObject);
			}
			// Moving before LookAt means each turn takes effect on the next frame; the y reset
			// then holds the torpedo at Depth.
			transform.Translate(0f, 0f, Speed * Time.deltaTime);
			transform.LookAt(targ);
			Vector3 position = transform.position;
			position.y = Depth;
			transform.position = position;
		}
	}

	public virtual void OnDamager(float amount)
	{
		// Health is an int, so the result is truncated after subtraction: 10 minus 2.5 gives 7.
		zivot = (int)(zivot - amount);
		if (!(zivot > 0))
		{
			Destroy(gameObject);
			Transform cl;
			cl = (Transform)UnityEngine.Object.Instantiate(raspad, transform.position, transform.rotation);
			Network.RemoveRPCs(GetComponent<NetworkView>().viewID);
			Network.Destroy(gameObject);
		}
	}

	public virtual void OnGUI()
	{
		Vector3 screenPos = MainCamera.GetComponent<Camera>().WorldToScreenPoint(transform.position);
		Vector3 fromCamera = transform.position - MainCamera.transform.position;
		float angle = Vector3.Angle(fromCamera, MainCamera.transform.forward);
		// The 50 degree cone also skips points behind the camera, whose screen position is not
		// meaningful.
		if (!(angle >= 50))
			if (!((MainCamera.transform.position - transform.position).magnitude >= MaxDistance))
			{
				// Bar widths use int math: with BarLength 200 on a 1920-pixel screen, 10 health
				// gives 96 pixels. Subtracting screen y from 9.5h/10 flips to GUI coordinates and
				// lifts the bar 5% of the screen height above the torpedo.
				GUI.DrawTexture(new Rect(screenPos.x, 9.5f * Screen.height / 10 - screenPos.y, CurrentHealth * Screen.width / BarLength, Screen.height / 180), texpoz);
				GUI.DrawTexture(new Rect(screenPos.x, 9.5f * Screen.height / 10 - screenPos.y, zivot * Screen.width / BarLength, Screen.height / 180), HealthBarFill);
			}
	}

	[RPC]
	public virtual void dam(string newName)
	{
		gameObject.name = newName;
		GetComponent<AudioSource>().enabled = true;
	}

	[RPC]
	public virtual void dan(string targetName, int damag)
	{
		GameObject go = GameObject.Find(targetName);
		// A call replayed after the target is gone finds nothing to damage.
		if (go)
			go.SendMessage("OnDamager", damag);
	}
}
