/*
 * Drives the fleet hub (menibrodovi), the map picker, the fleet view with its slots, and the ship
 * text typer. Each test seeds PlayerPrefs first, then steps the scene and checks prefs, positions,
 * drawn text and the loaded level. The Hub helper wires all eight Types names, and an object
 * created for each name, into the hub before the first step. Any prefs a test depends on must
 * therefore be set before Hub is called or the scene is stepped.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Job 3: fleet-placement hub and map choice.</summary>
public class FleetHubTests : SceneTest
{
	/// <summary>
	/// Order matters: brodiav and brodoviavioni are both filled from this one array, so the name at
	/// index i pairs with the transform created for that same name.
	/// </summary>
	static readonly string[] Types = { "teski", "bojni", "razarac", "f35", "zero", "torpedni", "spitfire", "v1" };

	static menibrodovi Hub(params int[] limiti)
	{
		var hub = Add<menibrodovi>();
		hub.brodiav = Types;
		hub.brodoviavioni = Types.Select(t => Engine.Create(t).transform).ToArray();
		hub.limiti = limiti;
		return hub;
	}

	/// <summary>
	/// Keys are built as slot, then type, then axis letter, so slot 3 of razarac is stored under
	/// 3razaracx and 3razaracz.
	/// </summary>
	static void Save(int slot, string type, int x, int z)
	{
		PlayerPrefs.SetInt(slot + type + "x", x);
		PlayerPrefs.SetInt(slot + type + "z", z);
	}

	[Fact]
	public void HubRestoresSavedUnitsClosesTheirSlotsAndStartsSingle()
	{
		PlayerPrefs.SetInt("rank", 1);
		PlayerPrefs.SetInt("parice", 1500);
		Save(0, "razarac", 1250, 100);
		Save(3, "razarac", 500, 100);
		Save(7, "razarac", -900, 100);
		Save(2, "v1", 400, -300);
		Hub(8000, 12000);
		Engine.Step();
		// Saved razarac slots 0, 3 and 7 are expected to be packed into 0, 1 and 2 with their x
		// values kept. The vacated keys 3razaracx and 7razaracx read 0, and the v1 saved in slot 2
		// moves to slot 0.
		Assert.Equal(new[] { 1250, 500, -900, 0, 0, 400 }, new[] { "0razaracx", "1razaracx", "2razaracx", "3razaracx", "7razaracx", "0v1x" }.Select(k => PlayerPrefs.GetInt(k)));
		// The unit saved at x -900, z 100 is expected at (-9, 0, 1), one hundredth on both axes.
		Assert.Equal(new Vector3(-9, 0, 1), GameObject.Find("2razarac").transform.position);
		Assert.Equal(9500, PlayerPrefs.GetInt("trosak"));
		Assert.True(Engine.Shows("4000   RANK: 2   Limit: 2500"));
		Assert.False(Engine.Shows("SINGLE"));
		// SINGLE is absent right after the first step and is clicked only after 1.1 seconds of run
		// time.
		Run(1.1f);
		Engine.Click("SINGLE");
		Engine.Step();
		Assert.Equal("ww4singlsingl", Engine.Level);
		Assert.Equal(1, PlayerPrefs.GetInt("singl"));
	}

	[Fact]
	public void RaisedPurchaseCounterPaysOnceAndNextGoesOnline()
	{
		PlayerPrefs.SetInt("dva", 1);
		Save(0, "v1", 100, 100);
		// With NetworkMode 2 the NEXT button is expected to load loader1, and the raised dva
		// counter is expected to be paid out once, giving parice 34000 and dijamant 10.
		Hub(1000).NetworkMode = 2;
		Run(1.1f);
		Assert.Equal(10, PlayerPrefs.GetInt("dijamant"));
		Assert.Equal(34000, PlayerPrefs.GetInt("parice"));
		Assert.True(Engine.Shows("34000   RANK: 1   Limit: 500"));
		Engine.Click("NEXT");
		Engine.Step();
		Assert.Equal("loader1", Engine.Level);
	}

	[Fact]
	public void MapsOpenByRank()
	{
		PlayerPrefs.SetInt("rank", 3);
		var maps = Add<LevelSelect>();
		maps.LevelTextures = new Texture[4];
		Engine.Step();
		// Rank 3 is expected to yield three drawn buttons alongside the two unlock texts.
		Assert.Equal(3, Engine.Drawn.Count(d => d.kind == "button"));
		Assert.True(Engine.Shows("Unlock at 7 level") && Engine.Shows("Unlock at 10 level"));
		Assert.False(maps.meni.active);
		Engine.Click("#2");
		Engine.Step();
		// The second button is expected to store 1 in nebo before its level loads.
		Assert.Equal(1, PlayerPrefs.GetInt("nebo"));
		Assert.Equal("ww3vodaproba", Engine.Level);
	}

	[Fact]
	public void FleetViewShowsTheChosenCarrierAndSlotsFollowTheRank()
	{
		// With nosac at 101, only the second carrier object is expected to end up active.
		PlayerPrefs.SetInt("nosac", 101);
		PlayerPrefs.SetInt("rank", 1);
		Save(1, "v1", 400, 500);
		var view = Add<flotapokaz>();
		view.brodiav = Types;
		view.brodoviavioni = Types.Select(t => Engine.Create(t).transform).ToArray();
		view.nosaci = new[] { new GameObject("n0"), new GameObject("n1") };
		foreach (var n in view.nosaci) n.SetActive(false);
		var slots = Add<singlpojav>();
		slots.Slots = new[] { new GameObject("s0"), new GameObject("s1"), new GameObject("s2") };
		Engine.Step(2);
		Assert.True(view.nosaci[1].active && !view.nosaci[0].active);
		// x is scaled to 4 as in the hub, but z lands at -195 rather than 5, so the view places z
		// differently from the hub.
		Assert.Equal(new Vector3(4, 0, -195), GameObject.Find("v1(Clone)").transform.position);
		// Rank 1 is expected to keep the second slot and remove the third; Unity's object
		// truthiness reads false for a destroyed object.
		Assert.True(slots.Slots[1] && !slots.Slots[2]);
	}

	[Fact]
	public void ShipTextTypesUntilBackAndTheMenuShowsAfterTheWait()
	{
		var ships = new GameObject("brodovi");
		var start = Add<startad>();
		start.lobanja = new GameObject("lobanja");
		start.lobanja.SetActive(false);
		// Gives the request to this address the reply ok before startad runs.
		Engine.Answer("https://unity3d.com", "ok");
		var typer = Engine.Create("info", typeof(ShipInfoTyper), typeof(AudioSource)).GetComponent<ShipInfoTyper>();
		typer.prica1 = new string[8];
		// storyIndex 6 matches Types[6], spitfire, whose line is expected to be typed out; prica1
		// only needs to be eight entries long.
		typer.storyIndex = 6;
		Run(8);
		// While the typer runs, brodovi is expected to be hidden; BACK shows it again and removes
		// the typer.
		Assert.False(ships.active);
		Assert.True(Engine.Shows("Spitfire attacks enemy player's aircraft with guns"));
		Engine.Click("BACK");
		Engine.Step();
		Assert.True(ships.active);
		Assert.False(typer);
		Assert.False(start.lobanja.active);
		// lobanja stays off until about 4.5 more seconds have passed, by which point adState
		// reaches 2.
		Run(4.5f);
		Assert.True(start.lobanja.active);
		Assert.Equal(2, start.adState);
	}
}
