/*
 * Runs the lobby components against the engine's network and master-server simulation. It covers
 * ConnectGuiMasterServer1's server form and host list, the glavn5 and glavni lobbies, disconect,
 * and insnet. Host fills the four form fields in order, picks destroy base and timed match, then
 * connects. Tests then call Engine.Reset and add a fresh lobby, which still sees the host
 * registered in the earlier run.
 */
using UnityEngine;
using Xunit;

/// <summary>Job 7: multiplayer lobby. Engine.Reset between steps plays the next run on the same host list.</summary>
public class LobbyTests : SceneTest
{
	static void Host(string name, string port, string players, string password)
	{
		Add<ConnectGuiMasterServer1>();
		Engine.Step();
		Engine.Click("Start Server");
		Engine.Step();
		// Fields are typed by drawn index: 1 name, 2 port, 3 players, 4 password.
		Engine.Type(1, name); Engine.Type(2, port); Engine.Type(3, players); Engine.Type(4, password);
		Engine.Click("destroy base");
		Engine.Step();
		Engine.Click("timed match");
		Engine.Step();
		Engine.Click("Connect");
		Engine.Step(2);
	}

	[Fact]
	public void HostIsListedAndAWrongPasswordIsRefused()
	{
		Host("Bitka", "25010", "4", "tajna");
		Assert.True(Network.isServer);
		// Once hosting, the form draws nothing.
		Assert.Empty(Engine.Drawn);
		Engine.Reset();
		Add<ConnectGuiMasterServer1>();
		Engine.Step(2);
		// A server made with 4 players is expected to be listed as 1/5.
		Assert.True(Engine.Shows("Bitka") && Engine.Shows("1/5") && Engine.Shows("127.0.0.1:25010"));
		Engine.Click("+");
		Engine.Step(2);
		Assert.True(Engine.Shows("Game Mode: Timed Match") && Engine.Shows("Is Password Protected: Yes"));
		Engine.Click("Back");
		Engine.Step();
		Engine.Click("Connect");
		Engine.Step();
		Engine.Type(1, "kriva");
		Engine.Step();
		// Last picks the final Connect drawn, the one after the password field, rather than the
		// list entry's.
		Engine.Click("#" + System.Linq.Enumerable.Last(Engine.Drawn, d => d.caption == "Connect").number);
		Engine.Step(2);
		// A wrong password leaves the peer disconnected, logs InvalidPassword and keeps the host
		// list on screen.
		Assert.Equal(NetworkPeerType.Disconnected, Network.peerType);
		Assert.Contains("InvalidPassword", Engine.Log);
		Assert.True(Engine.Shows("Bitka"));
	}

	[Fact]
	public void ServerFormRefusesBadValuesAndTheRightPasswordConnects()
	{
		Host("", "25010", "4", "");
		// Refusals come one at a time: first the empty name, then 11 players over the limit of 10,
		// then the non-numeric port. No server starts until port 25010 is typed back.
		Assert.True(Engine.Shows("Server name must not be empty!"));
		Engine.Type(1, "Bitka"); Engine.Type(3, "11");
		Engine.Click("Connect");
		Engine.Step(2);
		Assert.True(Engine.Shows("Max player number is 10!"));
		Engine.Type(2, "abc"); Engine.Type(3, "2"); Engine.Type(4, "tajna");
		Engine.Click("Connect");
		Engine.Step(2);
		Assert.True(Engine.Shows("Port or max number of players not valid!"));
		Assert.False(Network.isServer);
		Engine.Type(2, "25010");
		Engine.Click("Connect");
		Engine.Step();
		Engine.Reset();
		Add<ConnectGuiMasterServer1>();
		// SpawnPrefab is added alongside the lobby so that a successful join spawns playerPrefab.
		Add<SpawnPrefab>();
		Engine.Step(2);
		Engine.Click("Connect");
		Engine.Step();
		Engine.Type(1, "tajna");
		Engine.Step();
		Engine.Click("#" + System.Linq.Enumerable.Last(Engine.Drawn, d => d.caption == "Connect").number);
		Engine.Step();
		Assert.True(Network.isClient);
		Assert.NotNull(GameObject.Find("playerPrefab(Clone)"));
	}

	/// <summary>
	/// Sets gameName, level and imelevel by reflection so one setup serves both lobby types. Each
	/// must be a public instance field with that exact name, or GetField returns null and SetValue
	/// throws.
	/// </summary>
	static T Lobby<T>(string game) where T : MonoBehaviour
	{
		var go = Engine.Create("Lobby", typeof(T), typeof(NetworkView));
		typeof(T).GetField("gameName").SetValue(go.GetComponent<T>(), game);
		typeof(T).GetField("level").SetValue(go.GetComponent<T>(), new[] { "mapa1", "mapa2", "mapa3" });
		typeof(T).GetField("imelevel").SetValue(go.GetComponent<T>(), new[] { "Sea", "Island", "Bay" });
		return go.GetComponent<T>();
	}

	[Fact]
	public void LobbyWithoutASkinStillDrawsItsControls()
	{
		Lobby<ConnectGuiMasterServerglavn5>("flota").gSkin = null;
		Engine.Step();
		Assert.True(Engine.Shows("Server Controls"));
	}

	[Fact]
	public void OneVersusOneHostsTheChosenMapAndAJoinerTakesTheHostsRank()
	{
		PlayerPrefs.SetInt("nebo", 2); PlayerPrefs.SetString("ime", "Ana"); PlayerPrefs.SetInt("rank", 5);
		Lobby<ConnectGuiMasterServerglavni>("dvoboj");
		Engine.Step();
		Engine.Click("Host Game");
		// nebo 2 selects level[2], which is mapa3.
		Engine.Step(3);
		Assert.Equal("mapa3", Engine.Level);
		Engine.Reset();
		Lobby<ConnectGuiMasterServerglavni>("dvoboj");
		Engine.Step();
		Assert.True(Engine.Shows("Ana"));
		Engine.Click("Connect");
		Engine.Step();
		Assert.True(Network.isClient);
		// After joining the host of rank 5, the joiner is expected to store 6 in protivnik.
		Assert.Equal(6, PlayerPrefs.GetInt("protivnik"));
		// The host registers its game under the ime value followed by " game".
		Assert.Equal("Ana game", MasterServer.PollHostList()[0].gameName);
		Engine.Reset();
		Lobby<ConnectGuiMasterServerglavni>("dvoboj");
		Engine.Step();
		// A third lobby is expected not to offer Connect once a client has joined.
		Assert.False(Engine.Shows("Connect"));
	}

	[Fact]
	public void MultiplayerHostsWhenNoHostIsFreeAndJoinsOtherwise()
	{
		PlayerPrefs.SetString("ip", "127.0.0.1"); PlayerPrefs.SetInt("rank", 4);
		Lobby<ConnectGuiMasterServerglavn5>("flota");
		Run(0.4f);
		// Within 0.4 seconds the lobby is expected to point MasterServer at the stored ip.
		Assert.Equal("127.0.0.1", MasterServer.ipAddress);
		Engine.Click("Multiplayer");
		Engine.Step(3);
		Assert.True(Network.isServer);
		Assert.StartsWith("mapa", Engine.Level);
		Engine.Reset();
		Lobby<ConnectGuiMasterServerglavn5>("flota");
		Run(0.4f);
		// The listed host's comment carries its rank 4 as text.
		Assert.Equal("4", MasterServer.PollHostList()[0].comment);
		Engine.Click("Multiplayer");
		Engine.Step();
		Assert.True(Network.isClient);
		Add<disconect>();
		// disconect is expected to load loader within 0.3 seconds of being added.
		Run(0.3f);
		Assert.Equal("loader", Engine.Level);
	}

	[Fact]
	public void SingleLeavesTheEntryAndDropsTheNetObject()
	{
		PlayerPrefs.SetInt("rank", 2);
		var entry = Add<insnet>();
		entry.net.AddComponent<NewBehaviourScript59>();
		Run(3.1f);
		// After 3.1 seconds with rank 2, RANK: 3 is shown and net(Clone) exists; Single then loads
		// ww4singlepravi and removes it.
		Assert.True(Engine.Shows("   RANK: 3"));
		Assert.NotNull(GameObject.Find("net(Clone)"));
		Engine.Click("Single");
		Engine.Step();
		Assert.Equal("ww4singlepravi", Engine.Level);
		Assert.Null(GameObject.Find("net(Clone)"));
	}
}
