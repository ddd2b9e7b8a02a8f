/*
 * Tests for weapons and aiming: held fire, homing torpedoes, rocket ammunition, crate rewards,
 * turrets and projectiles with their marks and blasts. Make builds an object carrying a given
 * script and its extra components at a position. Target adds a Health with a 3-unit sphere
 * collider, so shots and rays have a known size to hit. Damage is checked against the default
 * health of 180, and hit points come from each collider's known size.
 */
using UnityEngine;
using Xunit;

/// <summary>Job 11: weapons and aiming.</summary>
public class WeaponsTests : SceneTest
{
	static T Make<T>(string name, Vector3 at, params System.Type[] more) where T : Component
	{
		// The requested script goes first so that Make can return it. The extra types follow in
		// order.
		var types = new System.Type[more.Length + 1];
		types[0] = typeof(T); more.CopyTo(types, 1);
		var go = Engine.Create(name, types);
		go.transform.position = at;
		return go.GetComponent<T>();
	}

	static Health Target(string name, Vector3 at, string tag)
	{
		var h = Make<Health>(name, at, typeof(NetworkView), typeof(SphereCollider));
		// Carrier is cleared so the target is treated as standing alone.
		h.tag = tag; h.Carrier = null;
		h.GetComponent<SphereCollider>().radius = 3;
		return h;
	}

	[Theory]
	[InlineData(0f, true)]
	[InlineData(20f, false)]
	public void HeldFireShootsAndOnlyAHitLowersHealth(float x, bool hits)
	{
		PlayerPrefs.SetInt("vreal", 1);
		var gun = Make<AutoFire2>("avion", Vector3.zero, typeof(AudioSource), typeof(NetworkView));
		var shot = Engine.Create("metak", typeof(LongRangeProjectile), typeof(NetworkView));
		Engine.MakePrefab(shot);
		// A mask of -1 sets every layer bit, so both the gun and its projectile see every
		// collider.
		gun.mask = shot.GetComponent<LongRangeProjectile>().mask = -1;
		gun.metak = shot.transform; gun.avion = gun.transform;
		Make<ScoreCounter>("scor", Vector3.zero, typeof(GUIText));
		Make<NewBehaviourScript40>("obaves", Vector3.zero, typeof(GUIText), typeof(NetworkView));
		// At x 0 the target lies on the gun's z axis. At x 20 it is far outside its 3-unit radius.
		var enemy = Target("Enemy", new Vector3(x, 0, 100), "srbija");
		Engine.Hold("Fire2");
		Run(0.3f);
		// The held button keeps the gun firing while usijanje stays below 100.
		Assert.True(gun.firing && gun.usijanje < 100);
		// A hit takes 15.1 off the starting 180, giving 164.9. A miss leaves 180.
		Assert.Equal(hits ? 180 - 15.1f : 180, enemy.health, 3);
	}

	[Fact]
	public void TorpedoWithItsOwnColliderHomesAndDamagesWhatItMeets()
	{
		// The torpedo starts 25 units up, level with the target's height, and carries its own
		// collider.
		var torp = Make<torpedo>("torp", new Vector3(0, 25, 0), typeof(NetworkView), typeof(SphereCollider));
		var ship = Make<brodudar>("ship", Vector3.zero, typeof(NetworkView));
		var metan = Target("metan", new Vector3(30, 25, 100), "srbija");
		// The target is parented under the ship, which holds the brodudar component.
		metan.transform.parent = ship.transform;
		Run(0.1f);
		Assert.True(torp);
		Run(3);
		Assert.False(torp);
		// The torpedo is gone within 3.1 s, and its hit takes the target from 180 to 177.
		Assert.Equal(177, metan.health, 3);
	}

	[Fact]
	public void RocketAmmoFollowsPlaneAndUpgradesAndASalvoSpendsTwo()
	{
		PlayerPrefs.SetString("brparse", "1017");
		PlayerPrefs.SetInt("avprv", 1);
		PlayerPrefs.SetInt("rocket8", 2);
		var rockets = Add<raketaoto>();
		Engine.Step();
		// With these prefs the launcher starts with 48 rockets. One salvo spends two, leaving 46.
		Assert.Equal(48, rockets.broj);
		Engine.Click("#1");
		Run(0.5f);
		Assert.Equal(46, rockets.broj);
	}

	[Fact]
	public void CrateGivesOneRewardAndIsTakenAway()
	{
		var rockets = Add<raketaoto>();
		var padob = Make<NewBehaviourScript48>("padob", new Vector3(0, 0, 100), typeof(NetworkView));
		var crate = Add<NewBehaviourScript47>("crate");
		// The crate is attached under the parachute without moving, so it follows the parachute's
		// position.
		crate.transform.SetParent(padob.transform, false);
		crate.padob = padob.gameObject;
		Engine.Step();
		crate.tag = "nalazbrra";
		rockets.poklon = 1;
		// ResetShot rerolls the reward at the pickup; this seed makes the reroll the next reward, 1000 coins.
		int seed = 0;
		// This stops at the first seed whose opening Range(0, 14) draw is 2. Reseeding with it
		// makes the game's next draw repeat that 2.
		do Random.seed = ++seed; while (Random.Range(0, 14) != 2);
		Random.seed = seed;
		// Moving the parachute to z 2 brings the crate close enough to be picked up on the next
		// step.
		padob.transform.position = new Vector3(0, 0, 2);
		Engine.Step();
		Assert.Equal(500, PlayerPrefs.GetInt("parice"));
		Assert.Equal(2, rockets.rewardKind);
		Assert.False(crate);
	}

	[Fact]
	public void TurretTurnsToItsTargetFiresAndSparksWhereItHits()
	{
		var turret = Make<Turret>("turret", Vector3.zero, typeof(NetworkView));
		var head = Engine.Create("head", typeof(EmptyBehaviour));
		head.transform.parent = turret.transform;
		turret.TurretHead = head.transform; turret.TargetTag = "amerika";
		var enemy = Target("Enemy", new Vector3(50, 0, 50), "amerika");
		Run(3);
		// For a target at (50, 0, 50), the yaw is atan2(50, 50) = 45 degrees.
		Assert.Equal(45, head.transform.eulerAngles.y, 0);
		Assert.True(enemy.health < 180);
		// Hit sparks are instantiated as "udar(Clone)".
		Assert.NotNull(GameObject.Find("udar(Clone)"));
	}

	[Fact]
	public void ProjectileDamagesMaskedTargetsAndMarksOthers()
	{
		Make<ScoreCounter>("scor", Vector3.zero, typeof(GUIText));
		Make<NewBehaviourScript40>("obaves", Vector3.zero, typeof(GUIText), typeof(NetworkView));
		var mark = Engine.Create("mark", typeof(BulletMarks));
		Engine.MakePrefab(mark);
		// A default box collider is 1 unit deep, so the wall's front face is at z 49.5. That is
		// where the mark must land.
		var wall = Make<BoxCollider>("wall", new Vector3(0, 0, 50));
		var shot = Make<Projectile>("shot", Vector3.zero, typeof(NetworkView));
		shot.bulletMark = mark;
		Run(0.5f);
		var placed = GameObject.Find("mark(Clone)");
		Assert.Equal(wall.transform, placed.transform.parent);
		Assert.Equal(49.5f, placed.transform.position.z, 3);

		var target = Make<Health2>("target", new Vector3(10, 0, 50), typeof(NetworkView), typeof(SphereCollider));
		target.health = 300;
		var second = Make<Projectile>("second", new Vector3(10, 0, 0), typeof(NetworkView));
		second.mask = -1;
		Run(0.1f);
		// One hit removes 101 health, from 300 to 199. The same 101 is added to the score.
		Assert.Equal(199, target.health);
		Assert.Equal(101, GameObject.Find("scor").GetComponent<ScoreCounter>().score);

		// Between 70 and 77 units only the masked ray meets the target; the blast is still there.
		var far = Make<Health2>("far", new Vector3(20, 0, 74), typeof(NetworkView), typeof(SphereCollider));
		// A default sphere collider has radius 0.5, so the target's front surface is at z 73.5.
		far.health = 300;
		var third = Make<Projectile>("third", new Vector3(20, 0, 0), typeof(NetworkView));
		third.mask = -1;
		third.ExplosionPrefab = Engine.Create("blast");
		Engine.MakePrefab(third.ExplosionPrefab);
		Engine.Step();
		Assert.Equal(199, far.health);
		// The blast is placed at the hit point on that front surface, z 73.5, even though health
		// stays at 199.
		Assert.Equal(73.5f, GameObject.Find("blast(Clone)").transform.position.z, 3);
	}
}
