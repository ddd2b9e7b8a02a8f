/*
 * Tests for first start-up: the free coins and one-time pref wipe, the splash's timed load,
 * per-name stats and the launch counter. Each test adds the start-up scripts to an empty scene and
 * checks the prefs they write or the level they load. The counter test resets the engine between
 * two runs and carries the saved value over by hand.
 */
using UnityEngine;
using Xunit;

/// <summary>Job 1: start-up and first run.</summary>
public class StartupTests : SceneTest
{
	[Fact]
	public void FirstRunGrantsCoinsWipesOnceAndNextLeadsToTheTutorial()
	{
		// The unrelated "leftover" key proves that the first run clears all earlier prefs.
		PlayerPrefs.SetInt("leftover", 5);
		Add<NewBehaviourScript64>();
		Add<kuppref>();
		Run(15);
		Assert.Equal(30000, PlayerPrefs.GetInt("parice"));
		Assert.Equal(3, PlayerPrefs.GetInt("dijamant"));
		Assert.Equal(0, PlayerPrefs.GetInt("leftover"));
		Assert.Equal(2, PlayerPrefs.GetInt("kokoskaa"));
		Assert.True(Engine.Shows("NEXT"));
		Engine.Click("NEXT");
		Engine.Step();
		Assert.Equal("ww4tutorial", Engine.Level);
		Assert.Equal(2, PlayerPrefs.GetInt("testiranje"));
	}

	[Fact]
	public void CoinsAreKeptOnceParice1IsSet()
	{
		// Once parice1 is set, kuppref must leave the existing coins alone.
		PlayerPrefs.SetInt("parice1", 1);
		PlayerPrefs.SetInt("parice", 7);
		Add<kuppref>();
		Engine.Step();
		Assert.Equal(7, PlayerPrefs.GetInt("parice"));
	}

	[Fact]
	public void SplashLoadsTheLoaderAfterItsWait()
	{
		Add<NewBehaviourScript97>();
		// The level loads after 1.4 s but by 1.6 s.
		Run(1.4f);
		Assert.Equal("", Engine.Level);
		Run(0.2f);
		Assert.Equal("loader", Engine.Level);
	}

	[Fact]
	public void StatsKeepASavedScoreAndRegisterEachNameOnce()
	{
		PlayerPrefs.SetFloat("Ana.Score", 50);
		PlayerPrefs.SetInt("NumUsers", 1);
		PlayerPrefs.SetString("User1", "Ana");
		var ana = Add<imenaIgraca>();
		ana.username = "Ana";
		var bob = Add<imenaIgraca>();
		bob.username = "Bob";
		Engine.Step();
		Assert.Equal(50, ana.score);
		// A name with no saved score starts at 3.3. It is added as User2 after the one existing
		// user.
		Assert.Equal(3.3f, PlayerPrefs.GetFloat("Bob.Score"));
		Assert.Equal(2, PlayerPrefs.GetInt("NumUsers"));
		Assert.Equal("Bob", PlayerPrefs.GetString("User2"));
	}

	[Fact]
	public void LaunchCounterRisesEachRun()
	{
		Add<kvalitet>();
		Engine.Step();
		int first = PlayerPrefs.GetInt("pojav");
		// Reset wipes all prefs, so the counter is written back by hand to stand in for a second
		// launch.
		Engine.Reset();
		PlayerPrefs.SetInt("pojav", first);
		Add<kvalitet>();
		Engine.Step();
		Assert.Equal(first + 1, PlayerPrefs.GetInt("pojav"));
	}
}
