/*
 * Waits in near-frozen time for a network peer and, if none arrives before a random deadline,
 * starts a local bot match. BotStage and Phase carry progress between Update, the coroutines and
 * OnGUI. sisko spawns the player object, a carrier chosen by rank and one "mokro" object, then
 * removes the spawner. Two "mokro" objects end the wait at time scale 0.1.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class BotSpawner : MonoBehaviour
{
	public Texture IdleOverlayTexture;
	public Texture texpre;
	public float StartTime;
	public int Phase;
	public float timili;
	public float ranvre;
	public int BotStage;
	public GameObject prot;
	public GameObject konect;
	public Transform[] nosaci;
	public Transform[] brodovi;
	public int rank = 1;
	public Transform SpawnPoint;
	public GameObject spawn;
	public GameObject mokro;
	public GameObject spawbot;
	public float vreran = 0.0015f;
	public int singlic;
	
	IEnumerator Start()
	{
		PlayerPrefs.SetInt("botovi", 0);
		Handheld.StartActivityIndicator();
		// Time.time is scaled, so every deadline below runs 10000 times slower in real time:
		// 0.0003 of game time is about 3 real seconds.
		Time.timeScale = 0.0001f;
		rank = PlayerPrefs.GetInt("rank");
		StartTime = Time.time;
		// The deadline grows with rank: rank 3 with a roll of 0.002 gives 0.0029, about 29 real
		// seconds at this scale.
		ranvre = UnityEngine.Random.Range(0.0015f, 0.0025f);
		ranvre += 0.0003f * rank;
		yield return null;
		yield return null;
		yield return new WaitForSeconds(0.0003f);
		if (singlic == 1)
			singlic = 2;
	}
	
	void Update()
	{
		if (Network.connections.Length > 0)
			Destroy(gameObject);
		
		if (StartTime + ranvre < Time.time || singlic == 2)
			BotStage = 1;
		
		if (BotStage == 2)
		{
			GameObject bot = GameObject.FindGameObjectWithTag("bot");
			if (!bot)
			{
				StartCoroutine(RespawnBotRoutine());
				BotStage = 3;
			}
		}
		
		if (!(StartTime + 0.0059f >= Time.time) && Phase == 0)
			Phase = 1;
		
		GameObject[] mok = GameObject.FindGameObjectsWithTag("mokro");
		if (mok.Length == 2)
		{
			Handheld.StopActivityIndicator();
			Phase = 3;
			Time.timeScale = 0.1f;
			Network.Destroy(gameObject);
			Destroy(gameObject);
		}
		
		if (mok.Length < 2 && BotStage == 1 && Phase != 2)
		{
			BotStage = 2;
			
			// Integer Range excludes its upper bound, so the offset is -1 to 2, and a rank of 5
			// stores a bot rank of 3 to 6.
			var rankOffset = UnityEngine.Random.Range(-1, 3);
			PlayerPrefs.SetInt("botko", rank - rankOffset);
			
			var imenica = UnityEngine.Random.Range(0, 80);
			PlayerPrefs.SetInt("imenica", imenica);
			
			konect.active = true;
			BotStage = 2;
			
			// Phase 2 keeps this branch from running again, since the deadline check above resets
			// BotStage to 1 every frame.
			Phase = 2;
			StartCoroutine(sisko());
			
			var netvju = GameObject.FindGameObjectWithTag("network");
			if (netvju)
				Network.Destroy(netvju);
		}
	}
	
	IEnumerator sisko()
	{
		spawn.GetComponent<StartMenuGUI2>().botne = 1;
		spawbot.active = true;
		Time.timeScale = 0.1f;
		PlayerPrefs.SetInt("botovi", 1);
		yield return new WaitForSeconds(0.02f);
		spawbot.SendMessage("SpawnShips");
		
		Network.Instantiate(prot, SpawnPoint.position, SpawnPoint.rotation, 3);
		// Exactly one carrier is chosen: ranks below 6 use index 0, ranks 6 to 9 use index 1, and
		// ranks above 9 use index 2.
		if (rank < 6)
			Network.Instantiate(nosaci[0], nosaci[0].position, nosaci[0].rotation, 7);
		
		if (rank < 10 && rank > 5)
			Network.Instantiate(nosaci[1], nosaci[1].position, nosaci[1].rotation, 7);
		
		if (rank > 9)
			Network.Instantiate(nosaci[2], nosaci[2].position, nosaci[2].rotation, 7);
		
		Instantiate(mokro, transform.position, transform.rotation);
		Network.Destroy(gameObject);
	}
	
	IEnumerator RespawnBotRoutine()
	{
		yield return new WaitForSeconds(9);
		var bo = GameObject.FindGameObjectWithTag("bot");
		if (!bo)
		{
			Instantiate(prot, SpawnPoint.position, SpawnPoint.rotation);
		}
		
		yield return new WaitForSeconds(1);
		BotStage = 2;
	}
	
	void OnGUI()
	{
		if (Phase == 0)
			GUI.DrawTexture(new Rect(0, 0, Screen.width / 2, Screen.height), IdleOverlayTexture);
		
		if (Phase == 1)
			GUI.DrawTexture(new Rect(0, 0, Screen.width / 2, Screen.height), texpre);
	}
}
