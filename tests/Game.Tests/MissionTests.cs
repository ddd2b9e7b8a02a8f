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
		mission.oblacno = new Material[4];
		mission.ThreatTextures = new Texture[3];
		return mission;
	}

	[Fact]
	public void EnoughHitsWinTheLevelAndRaiseIt()
	{
		var mission = Mission(3);
		Engine.Step();
		mission.gameObject.SendMessage("pogodak", 2);
		Run(1);
		Assert.Equal(3, PlayerPrefs.GetInt("nivo"));
		Assert.Equal(1, PlayerPrefs.GetInt("lako"));
		mission.gameObject.SendMessage("pogodak", 1);
		Run(3.1f);
		Assert.Equal(4, PlayerPrefs.GetInt("nivo"));
		Assert.Equal(0, PlayerPrefs.GetInt("lako"));
		Assert.Equal("pocetak", Engine.Level);
	}

	[Fact]
	public void WavesSpawnAtTheSpawnPoints()
	{
		var mission = Mission(1);
		foreach (var point in mission.pozicije) point.position = new Vector3(5, 6, 7);
		Run(40);
		Assert.Contains(Engine.Objects, g => g.name.StartsWith("enemy") && g.transform.position == new Vector3(5, 6, 7));
	}

	[Fact]
	public void PastLevelFifteenTheMissionEndsAndKeepsTheScore()
	{
		var mission = Mission(16);
		Engine.Step();
		mission.gameObject.SendMessage("pogodak", 4);
		Engine.FrameTime = 0.25f;
		Run(400);
		Assert.Equal("pocetakeng16", Engine.Level);
		Assert.Equal(4, PlayerPrefs.GetInt("hsenga"));
		Assert.Equal(16, PlayerPrefs.GetInt("nivo"));
	}

	[Fact]
	public void MoonEndsTheRoundSlowlyAndPaysByScore()
	{
		PlayerPrefs.SetInt("parice", 100);
		Engine.Create("scor", typeof(ScoreCounter), typeof(GUIText)).GetComponent<ScoreCounter>().score = 10;
		var moon = Add<mesecina>();
		moon.Duration = 2;
		Run(2.7f);
		Assert.Equal(0.05f, Time.timeScale);
		Assert.Equal(160, PlayerPrefs.GetInt("parice"));
		Assert.True(moon.Elapsed > 0);
		Run(4.1f);
		Assert.Equal("prekid", Engine.Level);
	}
}
