/*
 * Drives the rate prompt, the startad screen and the leaderboard controller with engine steps,
 * timed runs and simulated clicks, then checks log lines, shown labels, object activity and stored
 * preferences. Prompt seeds the launch count and a canned answer for the store address before
 * adding RatePrompt.
 */
using UnityEngine;
using Xunit;

/// <summary>Job 6: ads, rate prompt and leaderboard.</summary>
public class AdsRateLeaderboardTests : SceneTest
{
	static RatePrompt Prompt(int launches)
	{
		Engine.Answer("https://play.google.com/store/apps/details?id=com.examplestudio.eagle", "ok");
		// The second test shows that eight launches bring the prompt up and seven do not.
		PlayerPrefs.SetInt("pojav", launches);
		var rate = Add<RatePrompt>();
		rate.meni = new GameObject("menu");
		Engine.Step(2);
		return rate;
	}

	[Fact]
	public void RatingYesGivesThreeDiamondsAndShowsTheMenu()
	{
		var rate = Prompt(8);
		Assert.True(Engine.Shows("Rate"));
		Assert.False(rate.meni.active);
		Engine.Click("yes");
		Engine.Step(2);
		Assert.False(Engine.Shows("Rate"));
		Assert.True(rate.meni.active);
		Assert.Equal(3, PlayerPrefs.GetInt("dijamant"));
		Assert.Equal(2, PlayerPrefs.GetInt("rating"));
	}

	[Fact]
	public void RatingNoStoresTheAnswerAndFewLaunchesAskNothing()
	{
		var rate = Prompt(8);
		Engine.Click("no");
		Engine.Step(2);
		Assert.True(rate.meni.active);
		Assert.Equal(2, PlayerPrefs.GetInt("rate1"));
		Assert.Equal(0, PlayerPrefs.GetInt("dijamant"));
		Engine.Reset();
		Prompt(7);
		Assert.False(Engine.Shows("Rate"));
	}

	[Fact]
	public void StartadAsksTheInterstitialThenShowsTheMenuAfterItsWait()
	{
		Engine.Answer("https://unity3d.com", "ok");
		PlayerPrefs.SetInt("tutor", 1);
		var start = Add<startad>();
		start.adObject = Engine.Create("ads", typeof(AdService));
		start.brodovi = new GameObject("brodovi");
		start.handObject = new GameObject("hand");
		start.brodovi.SetActive(false);
		start.handObject.SetActive(false);
		// The two runs bracket the wait: the ships must still be hidden at 11 seconds and shown by
		// 12.5.
		Run(11);
		Assert.Contains("Ads: StartInterstitialAd", Engine.Log);
		Assert.False(start.brodovi.active);
		Run(1.5f);
		Assert.True(start.brodovi.active);
		Assert.False(start.handObject.active);
	}

	[Fact]
	public void LeaderboardAsksTheServiceThenNextLoadsLoader()
	{
		var board = Add<LeaderboardController>();
		board.Receiver = Engine.Create("games", typeof(LeaderboardService));
		Run(1);
		Assert.Contains("Leaderboard: ConncetButtonPress", Engine.Log);
		Assert.False(Engine.Shows("NEXT"));
		Engine.Click("NEXT");
		Run(3);
		Assert.Equal("", Engine.Level); // the tap before NEXT showed is lost
		Engine.Click("NEXT");
		// One step after a click that lands is enough for the level change.
		Engine.Step();
		Assert.Equal("loader", Engine.Level);
	}
}
