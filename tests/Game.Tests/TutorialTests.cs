/*
 * Tests for the tutorials and hints. The flight tutorial slows time for its cards, waits for a
 * touch, then ends at "pocetak", and it restarts with a skip button once its plane is lost. A
 * one-time hint, the plane tutorial's captions and the hand-reach prompt are also covered.
 * FlightTutorial builds the plane with its okret control off and links it to the tutorial, so the
 * tests can check when the tutorial hands control back.
 */
using UnityEngine;
using Xunit;

/// <summary>Job 16: tutorials and hints.</summary>
public class TutorialTests : SceneTest
{
	static tutorial FlightTutorial(out GameObject plane)
	{
		plane = Engine.Create("Plane", typeof(okret), typeof(okrettopa1), typeof(AudioSource));
		plane.GetComponent<okret>().TargetTransform = plane.transform;
		// The steering stays off until the tutorial reaches its playing phase. The first test
		// asserts this when it checks that the component is enabled again.
		plane.GetComponent<okret>().enabled = false;
		var tut = Engine.Create("tutorial", typeof(tutorial)).GetComponent<tutorial>();
		tut.avion = plane.transform;
		return tut;
	}

	[Fact]
	public void FlightTutorialSlowsForItsCardsThenEndsAtPocetak()
	{
		PlayerPrefs.SetInt("idioma", 30);
		var tut = FlightTutorial(out var plane);
		Run(3.4f);
		Assert.Equal(0.1f, Time.timeScale);
		Assert.True(tut.ruke.active);
		Run(4.6f);
		Assert.Equal(1, tut.Stage);
		Assert.True(Engine.Shows("SKIP"));
		Run(23);
		Assert.Equal(1, tut.Phase);
		Assert.True(plane.GetComponent<okret>().enabled);
		// A single touch at (600, 360), held for one frame and then released, dismisses the card.
		// This puts the time scale back to 1.
		Engine.Touch(new Vector2(600, 360));
		Engine.Step();
		Engine.Touch(null);
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(0, tut.Phase);
		Run(15.2f);
		Assert.Equal("pocetak", Engine.Level);
		Assert.Equal(1, PlayerPrefs.GetInt("aviii"));
		// Finishing the tutorial clears the saved brparse string.
		Assert.Equal("", PlayerPrefs.GetString("brparse"));
	}

	[Fact]
	public void LosingThePlaneRestartsWithSkipOnTheNextRun()
	{
		var tut = FlightTutorial(out var plane);
		Run(3.4f);
		// On a first run there is no skip button.
		Assert.False(Engine.Shows("SKIP"));
		Object.Destroy(plane);
		Run(0.1f);
		// Losing the plane reloads the tutorial and stores idioma = 1. The next run reads that
		// value and shows SKIP.
		Assert.Equal("ww4tutorial", Engine.Level);
		Assert.Equal(1, PlayerPrefs.GetInt("idioma"));

		Engine.Reset();
		PlayerPrefs.SetInt("idioma", 1);
		tut = FlightTutorial(out plane);
		Run(3.4f);
		Engine.Click("SKIP");
		Engine.Step();
		Run(4.6f);
		// Skipping leaves the stage at 0 but still moves the phase to 1.
		Assert.Equal(0, tut.Stage);
		Assert.Equal(1, tut.Phase);
	}

	[Fact]
	public void HintShowsOnceInTutorMode()
	{
		PlayerPrefs.SetInt("tutor", 1);
		var hint = Add<NewBehaviourScript99>("hint");
		Run(1);
		// After 1 s the hint is still alive and has already recorded itself in the "hint" pref.
		Assert.True(hint.gameObject);
		Assert.Equal(1, PlayerPrefs.GetInt("hint"));
		Run(4.1f);
		Assert.False(hint.gameObject);
		// With the pref set, a second hint removes itself within two frames.
		hint = Add<NewBehaviourScript99>("hint");
		Engine.Step(2);
		Assert.False(hint.gameObject);
	}

	[Fact]
	public void PlaneTutorialCaptionsEndAtTheMenuOnceScorePasses300()
	{
		var score = Engine.Create("scor", typeof(ScoreCounter), typeof(GUIText)).GetComponent<ScoreCounter>();
		var tut = Add<NewBehaviourScript67>();
		// The clone source starts hidden. The captions switch it on at the enemy stage.
		tut.klonir.SetActive(false);
		Run(2.1f);
		Assert.True(Engine.Shows("Welcome to plane tutorial"));
		Run(31);
		Assert.True(Engine.Shows("Try jour skills on enemy"));
		Assert.True(tut.klonir.active);
		// A damage of 301 pushes the score past the 300 the tutorial waits for.
		score.SendMessage("OnDamage", 301f);
		Run(4.9f);
		Assert.True(Engine.Shows("EXELENT you finished tutorial. Go to real fight"));
		Assert.Equal("", Engine.Level);
		// The final caption lasts a little under 5.1 s before the menu loads.
		Run(0.2f);
		Assert.Equal("meni", Engine.Level);
	}

	[Fact]
	public void HandReachShowsTheBoatThenHidesItForGood()
	{
		var hand = Add<HandReach>();
		Run(1.1f);
		Assert.True(hand.brod.active);
		// After about 4 s both the boat and the default object are hidden.
		Run(3);
		Assert.False(hand.brod.active);
		Assert.False(hand.defaultObject.active);
	}
}
