/*
 * Covers the hangar flow. kockaavio buys and upgrades a model, pocav shows the first slot's model,
 * and proda prices its upgrade list. The part editor and parts grid hide and restore the lobby's
 * controls. The insignia picker retextures tagged markings, the hangar menu pays out, and
 * okretanjeslika pages a gallery. Models need a MainCamera with SmoothFollow created first.
 * WindowButton finds upgrade buttons by drawn order after the window, so its result depends on
 * what the stepped frame draws.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Job 4: hangar, upgrades and insignia.</summary>
public class HangarTests : SceneTest
{
	static kockaavio Model(string id)
	{
		// The MainCamera-tagged camera with SmoothFollow exists before the model is added, and
		// avion2 is parsed from the same id used as the object's name.
		Engine.Create("cam", typeof(Camera), typeof(SmoothFollow)).tag = "MainCamera";
		var model = Add<kockaavio>(id);
		model.avion2 = int.Parse(id);
		return model;
	}

	/// <summary>The Nth button of the open upgrade window (drawn after the script's other controls), a frame on.</summary>
	static string WindowButton(int n)
	{
		Engine.Step();
		// SkipWhile keeps everything from the first window onward. n is one-based, so
		// WindowButton(1) is the first button drawn after the window, returned as a #number click
		// target.
		return "#" + Engine.Drawn.SkipWhile(d => d.kind != "window").Where(d => d.kind == "button").ElementAt(n - 1).number;
	}

	/// <summary>
	/// Builds count objects with the index appended to the name, all set to the given active state.
	/// </summary>
	static GameObject[] Objects(string name, int count, bool active = true) =>
		Enumerable.Range(0, count).Select(i => { var g = new GameObject(name + i); g.SetActive(active); return g; }).ToArray();

	[Fact]
	public void BuyingAPlaneTakesDiamondsAndItsUpgradeTakesCoins()
	{
		PlayerPrefs.SetInt("aviii", 3);
		PlayerPrefs.SetInt("dijamant", 8);
		PlayerPrefs.SetInt("parice", 300);
		PlayerPrefs.SetString("brparse", "11111010");
		var plane = Model("3");
		plane.cena = 5;
		plane.cenahealth = new[] { 200, 400 };
		Engine.Step();
		Engine.Click("BUY");
		Engine.Step();
		// Buying subtracts cena 5 from dijamant 8, leaving 3, and sets avko3 and brojaviona.
		Assert.Equal(3, PlayerPrefs.GetInt("dijamant"));
		Assert.Equal(1, PlayerPrefs.GetInt("avko3"));
		Assert.Equal(2, PlayerPrefs.GetInt("brojaviona"));
		Assert.Equal("1212111110", PlayerPrefs.GetString("brparse"));
		Engine.Click("UPGRADE");
		Engine.Step();
		Engine.Click(WindowButton(1));
		Engine.Step();
		// The first level subtracts cenahealth[0] 200 from parice 300, leaving 100; health3
		// becomes 1 and health reads 90.
		Assert.Equal(100, PlayerPrefs.GetInt("parice"));
		Assert.Equal(1, PlayerPrefs.GetInt("health3"));
		Assert.Equal(90, plane.health);
		// The second level costs 400 but only 100 remains, so this click must change nothing.
		Engine.Click(WindowButton(1));
		Engine.Step();
		Assert.Equal(100, PlayerPrefs.GetInt("parice"));
		Assert.Equal(1, PlayerPrefs.GetInt("health3"));
		// The hangar switches on the model of the first slot, now plane 3.
		var slot = Add<pocav>();
		slot.avioni = Objects("model", 3, false);
		Engine.Step();
		// Of the three models, index 2 is the one expected on for plane 3.
		Assert.True(slot.avioni[2].active && !slot.avioni[0].active);
	}

	[Fact]
	public void TooFewDiamondsOpenThePurchasePromptAndChangeNothing()
	{
		PlayerPrefs.SetInt("aviii", 3);
		PlayerPrefs.SetInt("dijamant", 2);
		var plane = Model("3");
		plane.cena = 5;
		plane.kupovina = new GameObject("kupovina");
		plane.kupovina.SetActive(false);
		Engine.Step();
		Engine.Click("BUY");
		Engine.Step();
		// With 2 of the needed 5 dijamant, BUY only opens kupovina and leaves both prefs
		// untouched.
		Assert.True(plane.kupovina.active);
		Assert.Equal(2, PlayerPrefs.GetInt("dijamant"));
		Assert.Equal(0, PlayerPrefs.GetInt("avko3"));
	}

	[Fact]
	public void CarrierAntiAircraftUpgradeRaisesItsGunCount()
	{
		PlayerPrefs.SetInt("parice", 1000);
		var carrier = Model("100");
		carrier.cenatop = new[] { 300, 600 };
		Engine.Step();
		// The ala message and a short run come before the UPGRADE click. The first cenatop level
		// then takes 300 of 1000, leaving 700, and top goes to 2.
		carrier.gameObject.SendMessage("ala");
		Run(0.2f);
		Engine.Click("UPGRADE");
		Engine.Step();
		Engine.Click(WindowButton(1));
		Engine.Step();
		Assert.Equal(700, PlayerPrefs.GetInt("parice"));
		Assert.Equal(1, PlayerPrefs.GetInt("top100"));
		Assert.Equal(2, carrier.top);
	}

	[Fact]
	public void UpgradeListCostsTwoHundredTimesTheLevelCubed()
	{
		PlayerPrefs.SetInt("b", 3);
		var shop = Add<proda>();
		shop.prod = new[] { "a", "b" };
		shop.ShowNotEnoughCoins = 0;
		Engine.Step();
		// novac is set after the first step, so the click reads funds as they are at click time.
		PlayerPrefs.SetInt("novac", 2000);
		Engine.Click("200");
		Engine.Step();
		Assert.Equal(1800, PlayerPrefs.GetInt("novac"));
		Assert.Equal(2, PlayerPrefs.GetInt("a"));
		// 5400 exceeds the remaining 1800, so nothing is taken, b stays at 3, and the not-enough
		// message shows for about three seconds.
		Engine.Click("5400");
		Engine.Step();
		Assert.Equal(1800, PlayerPrefs.GetInt("novac"));
		Assert.Equal(3, PlayerPrefs.GetInt("b"));
		Assert.True(Engine.Shows("NOT ENOUGH COINTS. DO YOU WANT TO BUY MORE"));
		Run(3.1f);
		Assert.False(Engine.Shows("NOT ENOUGH COINTS. DO YOU WANT TO BUY MORE"));
	}

	[Fact]
	public void PartChosenForAPlaneIsShownAgainAndTheEditorHidesTheServerControls()
	{
		PlayerPrefs.SetInt("avbroj", 2);
		var lobby = Add<ConnectGuiMasterServerglavn5>();
		var grid = Add<NewBehaviourScript83>();
		grid.conect = lobby.gameObject;
		Engine.Step();
		// Choosing 2 on the grid is expected to set the lobby's ControlsHidden to 1.
		Engine.Click("2");
		Engine.Step();
		Assert.Equal(1, lobby.ControlsHidden);
		Engine.Create("cam", typeof(Camera)).tag = "MainCamera";
		var tail = Engine.Create("tail", typeof(BoxCollider), typeof(MeshRenderer));
		tail.tag = "rep";
		tail.transform.position = new Vector3(0, 0, 10);
		var editor = Add<NewBehaviourScript73>();
		editor.conect = lobby.gameObject;
		editor.tarst = new[] { "dkrilo", "lkrilo", "kljun", "rep", "zkrilo" };
		editor.came = Objects("partcam", 5, false);
		editor.SelectedPart = tail.transform;
		editor.TailParts = Objects("tailpart", 6);
		Engine.Step();
		// A touch at (600, 360), in line with the rep-tagged tail at z 10 in front of the camera,
		// picks that part.
		Engine.Touch(new Vector2(600, 360));
		Engine.Step();
		Engine.Touch(null);
		Engine.Click("#5");
		Engine.Step();
		// The key rep2 joins the tail's tag with avbroj 2.
		Assert.Equal(3, PlayerPrefs.GetInt("rep2"));
		Engine.Click("X");
		Engine.Step();
		Assert.Equal(0, lobby.ControlsHidden);
		var plane = Add<NewBehaviourScript96>();
		plane.Tails = Objects("tail", 4);
		Engine.Step();
		// NewBehaviourScript96 reads the choice back: value 3 switches on Tails[3] only.
		Assert.True(plane.Tails[3].active && !plane.Tails[0].active);
	}

	[Fact]
	public void InsigniaChoiceIsSavedAndAppliedToEveryMarking()
	{
		var icons = new[] { new Texture2D(), new Texture2D(), new Texture2D() };
		var flag = Engine.Create("flag", typeof(MeshRenderer));
		flag.tag = "oznaka";
		var picker = Add<MarkerPickerWindow>();
		picker.mesta = icons;
		Engine.Step();
		// main is expected off after the first step; #2 then stores 1 in oznaka and gives every
		// oznaka-tagged renderer icons[1].
		Assert.False(picker.main.active);
		Engine.Click("#2");
		Engine.Step();
		Assert.Equal(1, PlayerPrefs.GetInt("oznaka"));
		Assert.Same(icons[1], flag.GetComponent<Renderer>().material.mainTexture);
		var wing = Engine.Create("wing", typeof(MeshRenderer));
		wing.tag = "oznaka";
		// A wing created after the choice gets the same texture from NewBehaviourScript94oro
		// reading the saved oznaka.
		Add<NewBehaviourScript94oro>().mesta = icons;
		Engine.Step();
		Assert.Same(icons[1], wing.GetComponent<Renderer>().material.mainTexture);
	}

	[Fact]
	public void HangarMenuPaysEachMilestoneOnceAndOpensTheMarkings()
	{
		PlayerPrefs.SetInt("tri", 1);
		var menu = Add<NewBehaviourScript94>();
		menu.avioikone = new Texture[1];
		menu.marks = Objects("marks", 1, false)[0];
		// Three frames are run, yet the totals stay at 22 and 70000, which checks that a payout is
		// not repeated on later frames.
		Engine.Step(3);
		Assert.Equal(22, PlayerPrefs.GetInt("dijamant"));
		Assert.Equal(70000, PlayerPrefs.GetInt("parice"));
		Engine.Click("MARKINGS");
		Engine.Step();
		Assert.True(menu.marks.active);
		Assert.False(menu.gameObject.active);
	}

	/// <summary>plus, the index on _MainTex, steps 0, 2, 1 round whichever way the pages turn.</summary>
	[Theory]
	[InlineData(-1)]
	[InlineData(1)]
	public void GalleryPagesRoundPastEitherEnd(int swipe)
	{
		var gallery = Engine.Create("gallery", typeof(okretanjeslika), typeof(MeshRenderer)).GetComponent<okretanjeslika>();
		gallery.slike = new Texture2D[3];
		Engine.Step();
		Engine.Touch(new Vector2(600, 100));
		Engine.Step();
		// A one-pixel swipe in either direction is enough to start the paging.
		Engine.Touch(new Vector2(600 + swipe, 100));
		// seen starts with 0, the value before any swipe, and records plus only when it changes
		// over 400 frames.
		var seen = new List<int> { 0 };
		for (int i = 0; i < 400; i++)
		{
			Engine.Step();
			if (gallery.plus != seen.Last()) seen.Add(gallery.plus);
		}
		Assert.Equal(new[] { 0, 2, 1, 0, 2, 1, 0 }, seen.Take(7));
	}
}
