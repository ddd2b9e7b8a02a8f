/*
 * Tests for spawning inside a match: the single-player carrier formation with the chosen plane,
 * the bot spawner and its fleet budget, the carrier group's chosen model and guns, and a networked
 * rename. The tests fill the spawn manager's prefab arrays with named placeholders from Blanks.
 * Because of this, spawned objects can be found by name and their positions or counts asserted.
 * Some tests wait on a PlayerPrefs key or a tag instead of a fixed time where the code draws at
 * random.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Job 9: in-match spawn manager, carriers and bots.</summary>
public class SpawnManagerTests : SceneTest
{
	/// <summary>
	/// Blanks returns n placeholder objects named name plus index. For example, ("cp", 2) gives cp0
	/// and cp1, and the tests rely on those exact names.
	/// </summary>
	static T[] Blanks<T>(string name, int n) where T : Object => Enumerable.Range(0, n).Select(i => (T)Engine.Placeholder(typeof(T), name + i)).ToArray();

	[Fact]
	public void SinglePlaySpawnsCarrierFormationAndThePickedPlaneWithItsJoystick()
	{
		PlayerPrefs.SetInt("nosac", 100);
		PlayerPrefs.SetInt("singl", 1);
		PlayerPrefs.SetInt("parice", 5000);
		PlayerPrefs.SetString("brparse", "10111213141516");
		PlayerPrefs.SetString("ime", "Ana");
		PlayerPrefs.SetInt("0ax", 100);
		PlayerPrefs.SetInt("0az", 500);
		var jet = Engine.Create("Jet", typeof(okrettopa1));
		Engine.MakePrefab(jet);
		// The spawn manager needs a NetworkView on its own object.
		var s = Engine.Create("Spawn", typeof(StartMenuGUI2), typeof(NetworkView)).GetComponent<StartMenuGUI2>();
		s.camglav = Engine.Create("CamG", typeof(Camera));
		// This field is given a different string from the "brparse" pref set above.
		s.brparse = "10101010101010";
		s.CarrierSpawnPoints = Blanks<Transform>("cp", 2);
		s.CarrierPrefabs = Blanks<Transform>("Carrier", 3);
		s.brodiav = new[] { "a", "b", "c", "d", "e", "f", "g", "h" };
		s.brodoviavioni = Blanks<Transform>("Ship", 8);
		s.brodoviavioniam = Blanks<Transform>("Enemy", 8);
		s.upotreba = new int[7];
		s.avioikone = Blanks<Texture>("icon", 7);
		s.PlaneStartPoints = Blanks<Transform>("start", 3);
		s.ExpertPrefab = jet.transform;
		// Five frames let the menu come up before "#3" is clicked. Run(10) then gives the spawn
		// time to finish.
		Engine.Step(5);
		Engine.Click("#3");
		Run(10);
		// An instantiated copy gets "(Clone)" added to its prefab's name. Finding
		// "Carrier0(Clone)" therefore shows that the first carrier prefab was used.
		Assert.True(GameObject.Find("Carrier0(Clone)"));
		Assert.Equal(new Vector3(100, 0, -19500), GameObject.Find("0Ship0").transform.position);
		Assert.Equal(new Vector3(110, 0, 19500), GameObject.Find("Enemy0(Clone)0").transform.position);
		Assert.Equal(s.JoystickInput, GameObject.Find("Ana").GetComponent<okrettopa1>().rotateJoystick);
		// Clicking "#3" picks the plane at index 2, whose use count becomes 1.
		Assert.Equal(1, s.upotreba[2]);
		Assert.Equal(5000, PlayerPrefs.GetInt("parice2"));
	}

	[Fact]
	public void BotSpawnerBringsABotCarrierAndAFleetWithinItsBudget()
	{
		PlayerPrefs.SetInt("rank", 4);
		var bot = Engine.Create("Bot", typeof(botom));
		bot.tag = "bot";
		var b = bot.GetComponent<botom>();
		b.imena = Enumerable.Range(0, 80).Select(i => "Pilot" + i).ToArray();
		b.Speeds = new float[11];
		// The bot prefab gets 11 plane models, one for each index from 0 to 10. This matches the
		// clamp used in the assertion below.
		b.avioni = NetworkSpawnTests.Models(bot, 11);
		Engine.MakePrefab(bot);
		var fleet = Engine.Create("Fleet", typeof(spawbot)).GetComponent<spawbot>();
		fleet.brodoviav = Blanks<Transform>("Ship", 8);
		fleet.cene = new[] { 1000, 1500, 2000, 2500, 3000, 4000, 5000, 6000 };
		// Only the fifth limit is non-zero.
		fleet.limiti = new[] { 0, 0, 0, 0, 10000 };
		fleet.botov = bot.transform;
		// The fleet object starts inactive, so none of its scripts run until something in the
		// scene activates it.
		fleet.gameObject.active = false;
		var bs = Engine.Create("BotSpawner", typeof(BotSpawner), typeof(NetworkView)).GetComponent<BotSpawner>();
		bs.spawn = (GameObject)Engine.Placeholder(typeof(GameObject), "spawn");
		bs.spawn.AddComponent<StartMenuGUI2>();
		bs.spawbot = fleet.gameObject;
		bs.prot = bot;
		bs.nosaci = Blanks<Transform>("BotCarrier", 3);
		while (!PlayerPrefs.HasKey("imenica")) Engine.Step();
		int pilot = PlayerPrefs.GetInt("imenica"); // the bot is drawn once, when the spawn starts
		Run(40);
		var spawned = Engine.Objects.Where(g => g.name.StartsWith("Ship")).ToList();
		Assert.NotEmpty(spawned);
		// Each spawned ship is named like "Ship3", so character 4 is its price index. What is left
		// of the budget plus the prices spent must add up to 14000.
		Assert.Equal(14000, fleet.limit + spawned.Sum(g => fleet.cene[g.name[4] - '0']));
		// Every fleet prefab name keeps its five characters, so the spawner renames only the
		// copies.
		Assert.All(fleet.brodoviav, t => Assert.Equal(5, t.name.Length));
		Assert.True(GameObject.Find("BotCarrier0(Clone)"));
		var flying = GameObject.FindWithTag("bot");
		Assert.Equal("Pilot" + pilot, flying.name);
		// The "botko" pref is clamped to 0..10 before it is used as an index into the 11 plane
		// models.
		Assert.True(flying.GetComponent<botom>().avioni[Mathf.Clamp(PlayerPrefs.GetInt("botko"), 0, 10)].active);
		Object.Destroy(flying);
		Time.timeScale = 1; // as StartMenuGUI2's ResetTimeScale does
		// With the flying bot destroyed and time running normally, a new "bot"-tagged object must
		// appear within 11 s.
		Run(11);
		Assert.True(GameObject.FindWithTag("bot"));
	}

	[Fact]
	public void CarrierGroupShowsTheChosenCarrierItsGunsAndHealthByRank()
	{
		PlayerPrefs.SetInt("nosac", 101);
		PlayerPrefs.SetInt("rank", 5);
		PlayerPrefs.SetInt("top101", 1);
		var carrier = Engine.Create("Carrier", typeof(nosaci), typeof(NetworkView), typeof(nosacsingl), typeof(brodudar));
		var n = carrier.GetComponent<nosaci>();
		var kinds = NetworkSpawnTests.Models(carrier, 3);
		(n.CarrierOne, n.CarrierTwo, n.CarrierThree) = (kinds[0], kinds[1], kinds[2]);
		var top = Engine.Create("Guns", typeof(nosactop), typeof(NetworkView)).GetComponent<nosactop>();
		// broj is set to the same 101 as the "nosac" pref and the "top101" key.
		top.broj = 101;
		var guns = top.topovi = NetworkSpawnTests.Models(top.gameObject, 2);
		Engine.Step();
		Assert.Equal(new[] { false, true, false }, kinds.Select(k => k.active));
		Assert.Equal(new[] { true, false }, guns.Select(g => g.active));
		// With rank 5, the carrier's health is expected to be 1600.
		Assert.Equal(1600, carrier.GetComponent<brodudar>().zivot);
	}

	[Fact]
	public void FormationRenameReachesTheCopyOfAnotherPlayer()
	{
		var manager = Engine.Create("spawn", typeof(StartMenuGUI2), typeof(NetworkView));
		var copy = Engine.Create("Ship(Clone)", typeof(NetworkView)).GetComponent<NetworkView>();
		// Handing the copy's view to player 1 makes it another player's object on this peer.
		Engine.GiveTo(copy, 1);
		// the buffered rename that the formation's owner sent, as it reaches this peer
		manager.GetComponent<NetworkView>().RPC("NPDamage", RPCMode.All, "0Ship", copy.viewID);
		Assert.Equal("0Ship", copy.name);
	}
}
