/*
 * Checks network spawning and sync on a local server. SpawnPrefab instantiates the player plane on
 * OnNetworkLoadedLevel, CarNetworkInit picks its model and names it, and copies made by a peer
 * from Engine.Join lose local control. Part choices stored in prefs reach other planes by RPC,
 * ScoreCounter feeds NetworkPlayer's totals, and NewBehaviourScript21 spawns only by distance.
 * Models builds inactive children that the components switch on by index.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Job 8: network spawn and sync.</summary>
public class NetworkSpawnTests : SceneTest
{
	/// <summary>Inactive child models under a parent, as a prefab or scene would hold them.</summary>
	internal static GameObject[] Models(GameObject parent, int n) => Enumerable.Range(0, n).Select(i =>
	{
		var m = new GameObject(parent.name + "model" + i);
		// Passing false keeps the child's local transform rather than its world one.
		m.transform.SetParent(parent.transform, false);
		m.active = false;
		return m;
	}).ToArray();

	[Fact]
	public void LoadedLevelSpawnsThePlaneOwnerCopyIsSetUpRemoteCopyIsMutedAndLeaverRemoved()
	{
		PlayerPrefs.SetString("ime", "Ana");
		PlayerPrefs.SetInt("avprv", 1);
		PlayerPrefs.SetString("brparse", "1214");
		var plane = Engine.Create("Plane", typeof(CarNetworkInit), typeof(SpeedController), typeof(okret), typeof(povecanje2),
			typeof(TargetPlane), typeof(raketaoto), typeof(okrettopa1), typeof(AudioSource));
		plane.GetComponent<CarNetworkInit>().avioni = Models(plane, 5);
		Engine.MakePrefab(plane);
		var cam = Engine.Create("Main Camera", typeof(Camera), typeof(SmoothFollow)).GetComponent<SmoothFollow>();
		Add<SpawnPrefab>().playerPrefab = plane.transform;
		Network.InitializeServer(4, 25000, false);
		Engine.Step();
		Engine.SendToAll("OnNetworkLoadedLevel");
		Run(3.1f);
		var mine = GameObject.Find("Ana").GetComponent<CarNetworkInit>();
		// With avprv 1 and brparse 1214, the owner's plane is found by the ime name and shows only
		// avioni[4].
		Assert.Equal(new[] { false, false, false, false, true }, mine.avioni.Select(m => m.active));
		Assert.Equal(mine.transform, cam.target);

		var other = Engine.Join();
		// A copy made by the joined peer has getUserInput off and okrettopa1 disabled; when that
		// peer leaves, its copy is destroyed and the owner's remains.
		var remote = (Transform)Engine.InstantiateFrom(other, plane.transform, Vector3.zero, Quaternion.identity, 0);
		Assert.False(remote.GetComponent<SpeedController>().getUserInput);
		Assert.False(remote.GetComponent<okrettopa1>().enabled);
		Engine.Leave(other);
		Engine.Step();
		Assert.True(remote == null);
		Assert.True(mine != null);
	}

	[Fact]
	public void PlanePartsReachOtherPlanesButNotTheOwnCopy()
	{
		PlayerPrefs.SetInt("dkrilo1", 1);
		var own = Engine.Create("Own", typeof(NewBehaviourScript88), typeof(NewBehaviourScript89), typeof(NetworkView));
		own.tag = "neprijatelj";
		var wings = own.GetComponent<NewBehaviourScript88>().RightWings = Models(own, 2);
		var foe = Engine.Create("Foe", typeof(NewBehaviourScript89), typeof(NetworkView));
		foe.tag = "neprijatelj";
		Engine.MakePrefab(foe);
		Network.InitializeServer(4, 25000, false);
		var copy = ((GameObject)Engine.InstantiateFrom(Engine.Join(), foe, Vector3.zero, Quaternion.identity, 0)).GetComponent<NewBehaviourScript89>();
		Engine.Step();
		// Own is renamed robot, and dkrilo1 set to 1 shows RightWings[1] only.
		Assert.Equal("robot", own.name);
		Assert.True(wings[1].active && !wings[0].active);
		own.GetComponent<NetworkView>().RPC("avio", RPCMode.All, 0, 1, 2, 3, 4); // as it arrives from the other peer
		// Of the five values sent, the foe's copy records 1, while the sender's own component
		// keeps 0.
		Assert.Equal(1, copy.ReceivedLeftWing);
		Assert.Equal(0, own.GetComponent<NewBehaviourScript89>().ReceivedLeftWing);
		var view = Add<NewBehaviourScript87>();
		var keels = view.Keels = Models(view.gameObject, 3);
		Engine.Step();
		// NewBehaviourScript87 is expected to show Keels[2] only.
		Assert.True(keels[2].active && !keels[0].active);
	}

	[Fact]
	public void PlayersBestScoreAddsEachPointOnce()
	{
		var score = Engine.Create("scor", typeof(ScoreCounter), typeof(GUIText)).GetComponent<ScoreCounter>();
		score.tag = "scor";
		Engine.Create("Player", typeof(NetworkPlayer), typeof(NetworkView));
		score.score = 10;
		Engine.Step();
		score.score = 25;
		Engine.Step();
		// The score goes from 10 to 25 on successive frames, and novac and novac1 end at 25 rather
		// than 35, so only the gain is added.
		Assert.Equal(25, PlayerPrefs.GetInt("novac"));
		Assert.Equal(25, PlayerPrefs.GetInt("novac1"));
	}

	[Fact]
	public void PlaneSpawnsOnlyWhenTheNearestOtherIsFarAway()
	{
		var plane = Engine.Create("plane");
		Engine.MakePrefab(plane);
		var spawner = Engine.Create("Spawner", typeof(NewBehaviourScript21), typeof(NetworkView)).GetComponent<NewBehaviourScript21>();
		spawner.avion = "amerika";
		spawner.planePrefab = plane.transform;
		Engine.Create("Base").tag = "amerika";
		var near = Engine.Create("Near");
		near.tag = "tag";
		near.transform.position = new Vector3(10, 0, 0);
		var far = Engine.Create("Far");
		far.tag = "tag";
		far.transform.position = new Vector3(300, 0, 0);
		Engine.Step();
		// The near object at 10 units blocks spawning; once it is moved to 250, with the other at
		// 300, the clone appears.
		Assert.Null(GameObject.Find("plane(Clone)"));
		near.transform.position = new Vector3(250, 0, 0);
		Engine.Step();
		Assert.NotNull(GameObject.Find("plane(Clone)"));
	}
}
