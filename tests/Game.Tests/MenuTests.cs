/*
 * Checks the menu screens by clicking their drawn buttons: StartMenuGUI8's shop, StartMenuGUI3's
 * profile and toggles, StartMenuGUI5's side choice, StartMenuGUI1's prefs reset, and StartMenuGUI9
 * with ConnectGui4 at the end of a match. Each test asserts the prefs written and the level
 * loaded.
 */
using UnityEngine;
using Xunit;

/// <summary>Job 2: main menu, profile and settings.</summary>
public class MenuTests : SceneTest
{
	[Fact]
	public void ShopButtonLoadsTheShop()
	{
		PlayerPrefs.SetInt("singl", 1);
		Add<StartMenuGUI8>();
		Engine.Step();
		Assert.True(Engine.Shows("PLAY") && Engine.Shows("TUTORIAL"));
		Engine.Click("SHOP");
		Engine.Step();
		Assert.Equal("rprodavnica", Engine.Level);
		// Leaving for the shop sets singl from 1 back to 0.
		Assert.Equal(0, PlayerPrefs.GetInt("singl"));
	}

	[Fact]
	public void ProfileStoresTheNameAndToggles()
	{
		var profile = Add<StartMenuGUI3>();
		profile.rang = new[] { "Cadet", "Pilot" };
		profile.textu = new Texture2D[2];
		Engine.Step();
		Engine.Type(1, "Ana");
		// VR is clicked twice around autofire, so vreal ends at 0 while autofire stays at 1.
		Engine.Click("VR");
		Engine.Step();
		Engine.Click("autofire");
		Engine.Step();
		Engine.Click("VR");
		Engine.Step();
		Assert.Equal("Ana", PlayerPrefs.GetString("ime"));
		Assert.Equal(1, PlayerPrefs.GetInt("autofire"));
		Assert.Equal(0, PlayerPrefs.GetInt("vreal"));
		// NEXT is clicked only after 0.3 seconds; it stores setings 1 and loads loader.
		Run(0.3f);
		Engine.Click("NEXT");
		Engine.Step();
		Assert.Equal("loader", Engine.Level);
		Assert.Equal(1, PlayerPrefs.GetInt("setings"));
	}

	[Fact]
	public void ProfileWithoutASkinStillDraws()
	{
		var profile = Add<StartMenuGUI3>();
		profile.rang = new[] { "Cadet", "Pilot" };
		profile.textu = new Texture2D[2];
		profile.gSkin = null;
		Engine.Step();
		Assert.True(Engine.Shows("WRITE NAME") && Engine.Shows("RANK: Cadet"));
	}

	[Fact]
	public void SideChoiceStoresTheSideAndLoadsTheMenu()
	{
		Add<StartMenuGUI5>();
		Engine.Step();
		Engine.Click("#2");
		Engine.Step();
		// The second side button is expected to store 0 in avion.
		Assert.Equal(0, PlayerPrefs.GetInt("avion"));
		Assert.Equal("meni", Engine.Level);
	}

	[Fact]
	public void DebugMenuClearsPrefsAndStoresBump()
	{
		PlayerPrefs.SetInt("parice", 9);
		Add<StartMenuGUI1>();
		Engine.Step();
		Engine.Click("nista");
		Engine.Step();
		Engine.Click("bump");
		Engine.Step();
		// nista clears the prefs, so parice drops from 9 to 0, and bump then writes 1.
		Assert.Equal(0, PlayerPrefs.GetInt("parice"));
		Assert.Equal(1, PlayerPrefs.GetInt("bump"));
		Engine.Click("play");
		Engine.Step();
		Assert.Equal("teren", Engine.Level);
	}

	[Fact]
	public void EndScreenLeavesTheSessionAndPlayAgainLoadsTheMenu()
	{
		Add<ConnectGui4>();
		Add<StartMenuGUI9>();
		Run(2.1f);
		Assert.False(Network.isServer);
		// The end screen leaves the session within 2.1 seconds, and the engine's
		// missing-NetworkView destroy message is expected in the log.
		Assert.Contains("Couldn't destroy game object because no network view is attached to it.", Engine.Log);
		Engine.Click("PLAY AGAIN");
		Engine.Step();
		Assert.Equal("meni", Engine.Level);
	}
}
