/*
 * Builds enemy planes, a chaser and spawners on created objects, feeds them damage, targets and
 * colliders, and checks deaths, kill counts kept by the spawner, freed saved keys and chosen
 * targets. Spawn and Stuka create what the enemies need, a named target and a tagged object,
 * before the enemy is added.
 */
using UnityEngine;
using Xunit;

/// <summary>Job 13: enemy AI.</summary>
public class EnemyAITests : SceneTest
{
	static spawnengleska Spawn(string name)
	{
		var spawn = Add<spawnengleska>(name);
		spawn.oblacno = new[] { new Material(), new Material(), new Material(), new Material() };
		spawn.vreran = 1000;
		return spawn;
	}

	static avionstuka Stuka(Vector3 target)
	{
		Engine.Create("cilj").transform.position = target;
		Engine.Create("Joy").tag = "okret";
		var stuka = Add<avionstuka>();
		stuka.altitude = 0;
		return stuka;
	}

	[Fact]
	public void DiveBomberDiesOnlyWhenDamageReachesZeroAndTheKillIsCounted()
	{
		var spawn = Spawn("spawn");
		Engine.Create("Base").tag = "Player";
		var stuka = Stuka(new Vector3(0, 0, 100000));
		Engine.Step();
		stuka.SendMessage("OnDamager", 9f);
		Engine.Step();
		Assert.True(stuka);
		// The first 9 leave it flying and 1 more brings it down, so its health is 10.
		stuka.SendMessage("OnDamager", 1f);
		Engine.Step();
		Assert.False(stuka);
		Assert.Equal(1, spawn.pogoda);
	}

	[Fact]
	public void DiveOnTheTargetDamagesThePlayer()
	{
		var player = Engine.Create("Base", typeof(brodudar), typeof(NetworkView)).GetComponent<brodudar>();
		player.tag = "Player";
		player.brod = player.gameObject;
		player.zivot = 100;
		// Here the target is only 150 ahead, against 100000 in the test above, and the two-second
		// run must cost the player 20 of its 100.
		Stuka(new Vector3(0, 0, 150));
		Run(2);
		Assert.Equal(80, player.zivot);
	}

	[Fact]
	public void FighterThatCrashesFreesItsSavedSlotAndCountsTheKill()
	{
		PlayerPrefs.SetInt("3mersx", 100);
		var spawn = Spawn("klonir");
		var fighter = Engine.Create("3Fighter", typeof(avionmersesmit), typeof(NetworkView), typeof(SphereCollider), typeof(Rigidbody)).GetComponent<avionmersesmit>();
		fighter.nameKey = "mers";
		fighter.ranvis = fighter.altitude = 0;
		// The rock's collider is what the fighter crashes into within two steps.
		Engine.Create("Rock", typeof(SphereCollider));
		Engine.Step(2);
		Assert.False(fighter);
		Assert.False(PlayerPrefs.HasKey("3mersx"));
		Assert.Equal(1, spawn.pogoda);
	}

	[Fact]
	public void ChaserChasesATargetInRangeAndIdlesOnceItIsGone()
	{
		var chaser = Add<TagChaser>();
		chaser.vatr = Engine.Create("Fire", typeof(EllipsoidParticleEmitter), typeof(ParticleAnimator));
		var jet = Engine.Create("Jet");
		jet.tag = "amerika";
		jet.transform.position = new Vector3(0, 0, 30);
		Engine.Step();
		Assert.Equal(0.2f, chaser.moveSpeed);
		Assert.Equal(43, chaser.vatr.GetComponent<EllipsoidParticleEmitter>().localVelocity.z);
		// Moved out to 150 units, the target counts as gone: speed goes to 8 and the flame to 4.
		jet.transform.position = new Vector3(0, 0, 150);
		Engine.Step();
		Assert.Equal(8, chaser.moveSpeed);
		Assert.Equal(4, chaser.vatr.GetComponent<EllipsoidParticleEmitter>().localVelocity.z);
	}

	[Fact]
	public void FighterAimsAtTheLastTaggedObjectAndDamagesItsParent()
	{
		var fighter = Add<avionmersm11>("Fighter");
		fighter.radar = Engine.Create("radar", typeof(MeshRenderer));
		fighter.targ = null; // the scene leaves it unset
		var boat = Engine.Create("Boat");
		boat.tag = "srbija";
		boat.transform.position = new Vector3(0, 0, 500);
		var ship = Engine.Create("Ship");
		ship.transform.position = new Vector3(0, 0, 800);
		var gun = Engine.Create("Gun");
		gun.tag = "srbija";
		gun.transform.SetParent(ship.transform, false);
		Engine.Step();
		// Boat and Gun both carry the tag; the gun, made later, is chosen though it sits at 800
		// against the boat's 500, and its parent becomes player.
		Assert.Equal(gun.transform, fighter.targ);
		Assert.Equal(ship.transform, fighter.player);
	}
}
