/*
 * Builds planes and ships with their network views, sends them damage messages and remote calls,
 * and checks health values, on-screen warnings, logged spawns and the removal of objects and saved
 * keys.
 */
using UnityEngine;
using Xunit;

/// <summary>Job 12: damage, health and sinking.</summary>
public class DamageTests : SceneTest
{
	static brodudar Ship(string name)
	{
		var ship = Engine.Create(name, typeof(brodudar), typeof(NetworkView), typeof(AudioSource)).GetComponent<brodudar>();
		ship.brod = ship.gameObject;
		return ship;
	}

	[Fact]
	public void PlaneHealthComesFromTypeAndUpgradeAndZeroRemovesIt()
	{
		PlayerPrefs.SetString("brparse", "1013");
		PlayerPrefs.SetInt("avprv", 1);
		PlayerPrefs.SetInt("health4", 2);
		Engine.Create("Cam", typeof(Camera)).tag = "MainCamera";
		var plane = Engine.Create("Plane", typeof(Health), typeof(NetworkView)).GetComponent<Health>();
		plane.Carrier = Ship("Carrier").transform;
		Engine.Step();
		// 180.1 comes from the stored plane type and health upgrade; 180 damage leaves 0.1, so the
		// plane lives until the next hit.
		Assert.Equal(180.1f, plane.health, 2);
		plane.SendMessage("OnDamager", 180f);
		Run(2.5f);
		Assert.True(plane && Engine.Shows("<texpoz> 60x9") && Engine.Shows("<texpl> 0x9"));
		plane.SendMessage("OnDamager", 1f);
		Engine.Step();
		Assert.False(plane);
		Assert.Contains("Network.Instantiate damagePrefab(Clone)", Engine.Log);
	}

	[Fact]
	public void ShipWarnsThenSinksThroughBrodtoneAndFreesItsSlot()
	{
		PlayerPrefs.SetInt("3nosacx", 300);
		Engine.Create("Cam", typeof(Camera)).tag = "MainCamera";
		var ship = Ship("3Carrier");
		ship.ShipPrefix = "nosac";
		ship.zivot = 100;
		Engine.Step();
		ship.SendMessage("OnDamager", 65f);
		Engine.Step();
		// 100 - 65 leaves 35 for the first warning, 35 - 20 leaves 15 for the second, and the next
		// 15 reaches zero.
		Assert.True(Engine.Shows("-You are in problem"));
		ship.SendMessage("OnDamager", 20f);
		Engine.Step();
		Assert.True(Engine.Shows("-You are in big problem"));
		ship.SendMessage("OnDamager", 15f);
		ship.SendMessage("OnDamager", 15f); // a second hit before the wreck is gone
		Engine.Step();
		Assert.False(ship);
		Assert.Single(Engine.Log, l => l == "Network.Instantiate brodtone(Clone)");
		Assert.False(PlayerPrefs.HasKey("3nosacx"));
	}

	[Fact]
	public void ShipsThatDrewTheSameNameKeepTheirOwnHealth()
	{
		Engine.Create("Cam", typeof(Camera)).tag = "MainCamera";
		var first = Ship("Ship");
		var second = Ship("Ship");
		Engine.Step();
		second.name = first.name; // both drew the same suffix
		second.SendMessage("OnDamager", 5f);
		// Both start at 15; only the ship that was hit drops to 10, though the names now match.
		Assert.Equal(15, first.zivot);
		Assert.Equal(10, second.zivot);
	}

	[Fact]
	public void AnotherPlayersPlaneLeavesItsDeathEffectToItsOwner()
	{
		Engine.Create("Cam", typeof(Camera)).tag = "MainCamera";
		var plane = Engine.Create("Plane", typeof(Health), typeof(NetworkView)).GetComponent<Health>();
		plane.Carrier = Ship("Carrier").transform;
		// Player 1 owns this view, so the plane here is not its owner's copy and must not spawn
		// the damage effect when it dies.
		Engine.GiveTo(plane.GetComponent<NetworkView>(), 1);
		Engine.Step();
		plane.GetComponent<NetworkView>().RPC("daj", RPCMode.All, 0f, plane.name); // its owner's last health
		Engine.Step();
		Assert.False(plane);
		Assert.DoesNotContain("Network.Instantiate damagePrefab(Clone)", Engine.Log);
	}

	[Fact]
	public void ServerHitDamagesOnlyThePlaneOfThatView()
	{
		Add<ConnectGui4>();
		var srv = Engine.Create("Srv", typeof(server), typeof(NetworkView)).GetComponent<server>();
		srv.amount = 35;
		var carrier = Ship("Carrier").transform;
		Health Plane(string name, string side)
		{
			var plane = Engine.Create(name, typeof(Health), typeof(NetworkView)).GetComponent<Health>();
			plane.tag = side;
			plane.Carrier = carrier;
			return plane;
		}
		var red = Plane("Red", "amerika");
		var blue = Plane("Blue", "srbija");
		Run(0.2f);
		float full = blue.health;
		// The hit names red's view; blue, on the other side, must keep its full health.
		srv.SendMessage("ReportHit", red.GetComponent<NetworkView>().viewID);
		Engine.Step();
		Assert.Equal(full - 35, red.health);
		Assert.Equal(full, blue.health);
	}

	[Fact]
	public void HealthRegeneratesAfterEveryHitNotOnlyTheFirst()
	{
		var jet = Engine.Create("Jet", typeof(Health2), typeof(NetworkView)).GetComponent<Health2>();
		jet.regenerateSpeed = 5;
		Run(5);
		// Five seconds at full health should leave the script disabled; the later hit must enable
		// it again.
		Assert.False(jet.enabled);
		jet.SendMessage("OnDamage", 30f);
		Run(11);
		Assert.Equal(100, jet.health);
	}
}
