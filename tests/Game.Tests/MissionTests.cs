/*
 * Drives spawnengleska missions and the mesecina end screen. Mission sets nivo before creating the
 * spawner, then gives it fifteen enemy prefabs, five spawn points, four skybox materials and three
 * threat textures, so all setup happens before the first step. pogodak messages count hits toward
 * the level's target.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Job 14: single-player missions and survival.</summary>
public class MissionTests : SceneTest
{
	static spawnengleska Mission(int level)
	{
		PlayerPrefs.SetInt("nivo", level);
		var mission = Engine.Create("spawn", typeof(spawnengleska), typeof(AudioSource)).GetComponent<spawnengleska>();
		mission.enemi = Enumerable.Range(0, 15).Select(i => (Transform)Engine.Placeholder(typeof(Transform), "enemy" + i)).ToArray();
		mission.pozicije = Enumerable.Range(0, 5).Select(i => (Transform)Engine.Placeholder(typeof(Transform), "point" + i)).ToArray();
		mission.oblacno = Enumerable.Range(0, 4).Select(i => new Material()).ToArray();
		mission.ThreatTextures = new Texture[3];
		return mission;
	}

	[Fact]
	public void EnoughHitsWinTheLevelAndRaiseIt()
	{
		var mission = Mission(3);
		Engine.Step();
		// Level 3 is expected to use oblacno[1] as the skybox and to show 3 remaining.
		Assert.Same(mission.oblacno[1], RenderSettings.skybox);
		Assert.True(Engine.Shows("3"));
		mission.gameObject.SendMessage("pogodak", 2);
		Run(1);
		Assert.True(Engine.Shows("1"));
		// Two hits leave 1 remaining and set lako to 1 without raising nivo.
		Assert.Equal(3, PlayerPrefs.GetInt("nivo"));
		Assert.Equal(1, PlayerPrefs.GetInt("lako"));
		mission.gameObject.SendMessage("pogodak", 2);
		Engine.Step();
		Assert.True(Engine.Shows("0") && Engine.Shows("Mission Complete"));
		Run(3.1f);
		// After the final hit and 3.1 seconds, nivo rises to 4, lako resets to 0, and pocetak
		// loads.
		Assert.Equal(4, PlayerPrefs.GetInt("nivo"));
		Assert.Equal(0, PlayerPrefs.GetInt("lako"));
		Assert.Equal("pocetak", Engine.Level);
	}

	[Fact]
	public void TheLevelsScriptedWaveSpawnsAtTheSpawnPointsSlowedByLako()
	{
		PlayerPrefs.SetInt("lako", 2);
		var mission = Mission(1);
		foreach (var point in mission.pozicije) point.position = new Vector3(5, 6, 7);
		// With lako 2 on level 1, the first enemy appears by 12 seconds at a spawn point, and a
		// second appears by 16 seconds.
		Run(12);
		Assert.Single(Engine.Objects, g => g.name.StartsWith("enemy"));
		Assert.Contains(Engine.Objects, g => g.name == "enemy0(Clone)" && g.transform.position == new Vector3(5, 6, 7));
		Run(4);
		Assert.Equal(2, Engine.Objects.Count(g => g.name.StartsWith("enemy")));
	}

	[Fact]
	public void PastLevelFifteenTheMissionEndsAndKeepsTheScore()
	{
		var mission = Mission(16);
		Engine.Step();
		mission.gameObject.SendMessage("pogodak", 4);
		// Quarter-second frames keep 100 seconds of run time to 400 frames; after only 4 hits
		// nothing has loaded.
		Engine.FrameTime = 0.25f;
		Run(100);
		Assert.Equal("", Engine.Level);
		mission.gameObject.SendMessage("pogodak", 8); // brojran is 10 to 12 on level 16
		Run(2);
		// Reaching 12 hits ends level 16: pocetakeng16 loads, hsenga keeps 12, and nivo stays at
		// 16.
		Assert.Equal("pocetakeng16", Engine.Level);
		Assert.Equal(12, PlayerPrefs.GetInt("hsenga"));
		Assert.Equal(16, PlayerPrefs.GetInt("nivo"));
	}

	[Fact]
	public void MoonEndsTheRoundSlowlyAndPaysByScore()
	{
		PlayerPrefs.SetInt("parice", 100);
		Engine.Create("scor", typeof(ScoreCounter), typeof(GUIText)).GetComponent<ScoreCounter>().score = 10;
		var moon = Add<mesecina>();
		moon.Duration = 2;
		// With Duration 2 and score 10, time is at 0.05 by 2.7 seconds and parice gains 60, from
		// 100 to 160; prekid loads 4.1 seconds later.
		Run(2.7f);
		Assert.Equal(0.05f, Time.timeScale);
		Assert.Equal(160, PlayerPrefs.GetInt("parice"));
		Assert.True(moon.Elapsed > 0);
		Run(4.1f);
		Assert.Equal("prekid", Engine.Level);
	}
}
