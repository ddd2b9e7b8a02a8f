/*
 * Tests for the end-of-match flow: the result screen's payouts and rank, the networked match
 * clock, the score board and the player's lives. Each test builds only the objects the code under
 * test looks up in the scene, seeds PlayerPrefs, steps the engine and then checks prefs, fields or
 * the loaded level. ResultScene supplies the shared score, moon and spawn objects that the
 * ResultScreen tests need before a ResultScreen is added.
 */
using UnityEngine;
using Xunit;

/// <summary>Job 15: match clock, scores and results.</summary>
public class ResultTests : SceneTest
{
	/// <summary>The objects the result screen finds: the score, the moon and the spawn.</summary>
	static ScoreCounter ResultScene()
	{
		// The counter needs a GUIText on the same object. The helper returns it so a test can
		// preset the score before the result screen reads it.
		var score = Engine.Create("scor", typeof(ScoreCounter), typeof(GUIText)).GetComponent<ScoreCounter>();
		Add<mesecina>("mesec");
		Engine.Create("Spawn");
		return score;
	}

	[Fact]
	public void AWinPaysCoinsRaisesTheRankAndLoadsTheBreak()
	{
		PlayerPrefs.SetInt("avion", 1);
		PlayerPrefs.SetInt("parice1", 1000);
		ResultScene().score = 100;
		Add<ResultScreen>();
		Engine.Step();
		// With score 100 and parice1 at 1000, the expected total is 1000 + 600 + 600 = 2200.
		Assert.Equal(1000 + 300 * 2 + 100 * 6, PlayerPrefs.GetInt("parice"));
		Assert.Equal(1, PlayerPrefs.GetInt("rank"));
		Assert.Equal(2, PlayerPrefs.GetInt("dijamant"));
		// Stepping well past the payout frame shows that the screen moves on to "prekid" by itself
		// after a win.
		Run(17);
		Assert.Equal("prekid", Engine.Level);
	}

	[Theory]
	[InlineData(0, 1)]
	[InlineData(1000000, 0)]
	public void AWinWithoutARankShowsThePlusOneOnlyWithTheDiamond(int dijplus, int diamonds)
	{
		PlayerPrefs.SetInt("avion", 1);
		PlayerPrefs.SetInt("rank", 1);
		ResultScene();
		// The two data rows give the diamond draw either no threshold (0) or an unreachable one
		// (1000000). Only the first row yields the diamond and the "+1" label.
		Add<ResultScreen>().dijplus = dijplus;
		Run(10); // 5 s of game time at timeScale 0.5
		Assert.Equal(1, PlayerPrefs.GetInt("rank"));
		Assert.Equal(diamonds, PlayerPrefs.GetInt("dijamant"));
		Assert.Equal(diamonds == 1, Engine.Shows("+1"));
	}

	[Fact]
	public void TheHighestRankIsKept()
	{
		PlayerPrefs.SetInt("avion", 1);
		PlayerPrefs.SetInt("rank", 17);
		// The coin total is far above any rank step, so the check shows that rank 17 is not
		// lowered or raised by it.
		PlayerPrefs.SetInt("parice1", 9000000);
		ResultScene();
		Add<ResultScreen>();
		Engine.Step();
		Assert.Equal(17, PlayerPrefs.GetInt("rank"));
	}

	[Fact]
	public void OnlyAPauseLeavesTheResultForTheBreak()
	{
		ResultScene();
		var result = Add<ResultScreen>();
		Engine.Step();
		// A false pause must not leave the screen, or every resume would skip straight to the
		// break.
		result.SendMessage("OnApplicationPause", false); // as the engine sends at start and on resume
		Engine.Step();
		Assert.Equal("", Engine.Level);
		result.SendMessage("OnApplicationPause", true);
		Engine.Step();
		Assert.Equal("prekid", Engine.Level);
	}

	[Fact]
	public void ServerClockRunsDownThroughItsReplacementsIntoTheScores()
	{
		// A running server is needed for the clock to count down and spawn its replacements.
		Network.InitializeServer(4, 25000, false);
		PlayerPrefs.SetInt("novac0", 450);
		System.Type[] clockParts = { typeof(NewBehaviourScript50), typeof(NetworkView), typeof(GUIText) };
		var clock = Engine.Create("clock", clockParts).GetComponent<NewBehaviourScript50>();
		var tick = Engine.Create("tick", clockParts).GetComponent<NewBehaviourScript50>();
		var tock = Engine.Create("tock", clockParts).GetComponent<NewBehaviourScript50>();
		// Making tick and tock prefabs lets each timeout instantiate the other. The chain
		// alternates clock → tick → tock → tick.
		Engine.MakePrefab(tick.gameObject);
		Engine.MakePrefab(tock.gameObject);
		clock.timeoutPrefab = tick.gameObject;
		tick.timeoutPrefab = tock.gameObject;
		tock.timeoutPrefab = tick.gameObject;
		// At 0.1 s per frame, Run(150) is 1500 frames and Run(60) another 600. The level change
		// therefore falls between 150 s and 210 s.
		Engine.FrameTime = 0.1f;
		Run(150);
		Assert.Equal("", Engine.Level);
		Run(60);
		Assert.Equal("scor", Engine.Level);
		// The stored novac0 value of 450 is carried over into novac1 when the scores level loads.
		Assert.Equal(450, PlayerPrefs.GetInt("novac1"));
	}

	[Fact]
	public void ScoresAreSortedAndThePlayersRowPays()
	{
		PlayerPrefs.SetString("ime", "Ana");
		// Rows are placed by height, Ana at y 100 and Bob at y 300, so sorting must reverse their
		// creation order.
		foreach (var (name, y) in new[] { ("Ana", 100f), ("Bob", 300f) })
		{
			var row = Engine.Create(name);
			row.tag = "rezultat";
			row.transform.position = new Vector3(0, y, 0);
		}
		var board = Add<NewBehaviourScript58>();
		Engine.Step();
		Assert.Equal(300, PlayerPrefs.GetInt("novac"));
		// board.proba holds the rows in display order, highest row first.
		Assert.Equal(new[] { "Bob", "Ana" }, System.Array.ConvertAll(board.proba, g => g.name));
	}

	[Fact]
	public void StatusKeepsLivesAndOnlyTheLastDeathEndsTheGame()
	{
		var status = Add<ThirdPersonStatus>();
		Engine.Step();
		Assert.Equal("", Engine.Level);
		status.SendMessage("FoundIt", 1);
		status.SendMessage("Die");
		Engine.Step();
		Assert.Equal(1, PlayerPrefs.GetInt("score"));
		// After one death the lives field reads 3. The three further deaths below are what end the
		// game.
		Assert.Equal(3, status.lives);
		for (int i = 0; i < 3; i++) status.SendMessage("Die");
		Engine.Step();
		Assert.Equal("kraj", Engine.Level);
	}
}
