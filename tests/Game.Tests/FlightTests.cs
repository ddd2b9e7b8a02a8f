/*
 * Exercises the player's flight components on a plane built by the Plane helper: okret under tilt
 * and gyro, okrettopa under the on-screen stick and aim pull, and SelectionController choosing
 * between them. It also covers AttackPlane's altitude limits, ProximityAlarm, the stick reset on
 * an enemy kill, and the speed scripts. Most tests disable the steering component they are not
 * testing, so only one turns the transform. Input goes in through Engine.Tilt, Gyro and Touch, and
 * results are read as Euler angles, which wrap into 0 to 360, so small negative turns read near
 * 360.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Job 10: flight controls.</summary>
public class FlightTests : SceneTest
{
	/// <summary>The player's plane as the scene holds it: okret, okrettopa and okrettopa1 with the on-screen stick.</summary>
	static GameObject Plane(params System.Type[] more)
	{
		var plane = Engine.Create("Plane", new[] { typeof(okret), typeof(okrettopa), typeof(okrettopa1), typeof(AudioSource), typeof(NetworkView) }.Concat(more).ToArray());
		var stick = Add<Joystick>("Stick");
		plane.GetComponent<okret>().TargetTransform = plane.transform;
		// Both stick-driven components read the same Joystick, which is why the reset test checks
		// a stop flag on each.
		plane.GetComponent<okrettopa>().rotateJoystick = plane.GetComponent<okrettopa1>().rotateJoystick = stick;
		plane.GetComponent<okrettopa>().AnimatedObject = Engine.Create("Anim", typeof(Animation));
		return plane;
	}

	/// <summary>
	/// Presses at (300, 180) and steps so that point is held for a frame, then moves by fractions
	/// of 300 and 180 pixels; Drag(0.2f, 0) ends at (360, 180).
	/// </summary>
	static void Drag(float x, float y)
	{
		Engine.Touch(new Vector2(300, 180));
		Engine.Step();
		Engine.Touch(new Vector2(300 + 300 * x, 180 + 180 * y));
	}

	[Fact]
	public void TiltBanksTurnsAndPitchesThePlane()
	{
		PlayerPrefs.SetInt("CONTROLES", 4);
		var plane = Plane();
		plane.GetComponent<okrettopa>().enabled = false;
		// The tilt changes after one frame, so the expected angles depend on both readings, not
		// only the final one.
		Engine.Tilt(new Vector3(0.2f, 0, -0.5f));
		Engine.Step();
		Engine.Tilt(new Vector3(0.2f, 0, -0.3f));
		Run(1);
		var e = plane.transform.eulerAngles;
		// Readings near 304 and 319 are the wrapped form of about -56 and -41 degrees.
		Assert.InRange(e.x, 302, 306);
		Assert.InRange(e.y, 93, 97);
		Assert.InRange(e.z, 317, 321);
		Assert.Equal(1.8f, plane.GetComponent<AudioSource>().pitch, 2);
		Assert.Equal(0, plane.GetComponent<okret>().loop);
	}

	[Fact]
	public void HardPitchLoopsAndTheGyroYawsAfterThreeSeconds()
	{
		var plane = Plane();
		plane.GetComponent<okrettopa>().enabled = false;
		Engine.Tilt(new Vector3(0, 0, -0.5f));
		Engine.Step();
		Engine.Tilt(Vector3.zero);
		Run(0.5f);
		// A jump from -0.5 to zero tilt is expected to set loop to 1 within half a second.
		Assert.Equal(1, plane.GetComponent<okret>().loop);
		Assert.InRange(plane.transform.eulerAngles.x, 290, 305);
		// Engine.Reset clears the scene, so the gyro half starts from a fresh plane.
		Engine.Reset();
		plane = Plane();
		plane.GetComponent<okrettopa>().enabled = false;
		Engine.Gyro(Quaternion.identity, new Vector3(0, 2, 0));
		Run(2.9f);
		// A yaw rate of 2 leaves the heading at 0 for the first 2.9 seconds; one more second turns
		// it about 18 degrees.
		Assert.Equal(0, plane.transform.eulerAngles.y, 1);
		Run(1);
		Assert.InRange(plane.transform.eulerAngles.y, 17, 19);
	}

	[Fact]
	public void StickTurnsOkrettopaAndAimPullsItTowardAMeta()
	{
		var plane = Plane();
		plane.GetComponent<okret>().enabled = false;
		// mask 1 covers the default layer the sphere is created on.
		plane.GetComponent<okrettopa>().mask = 1;
		var meta = Add<SphereCollider>("Meta");
		meta.radius = 30;
		meta.transform.position = new Vector3(20, 0, 100);
		meta.gameObject.tag = "meta";
		Drag(0.2f, 0);
		Engine.Step(19);
		float pulled = plane.transform.eulerAngles.y;
		Assert.InRange(pulled, 7, 11.3f);
		// Once the meta is moved far behind, the next 19 frames add only 3.7 to 3.9 degrees, the
		// stick's turn alone, so the extra turn in the first window came from the aim pull.
		meta.transform.position = new Vector3(0, 0, -500);
		Engine.Step(19);
		Assert.InRange(plane.transform.eulerAngles.y - pulled, 3.7f, 3.9f);
	}

	[Fact]
	public void SelectionHandsControlToTouchOrTilt()
	{
		PlayerPrefs.SetInt("novac1", 400);
		var plane = Plane(typeof(SelectionController));
		Engine.Tilt(new Vector3(0.2f, 0, 0));
		Engine.Step();
		// Choosing touch is expected to disable okret, store 3 in biranje, level the bank and
		// leave timeScale at 1.
		Engine.Click("touch");
		Drag(0.4f, 0);
		Run(1);
		Assert.False(plane.GetComponent<okret>().enabled);
		Assert.Equal(3, PlayerPrefs.GetInt("biranje"));
		Assert.Equal(0, plane.transform.eulerAngles.z, 1);
		Assert.InRange(plane.transform.eulerAngles.y, 19, 21);
		Assert.Equal(1, Time.timeScale, 3);
	}

	[Fact]
	public void AttackPlaneCrashesBelowItsFloorAndDiesAboveItsCeiling()
	{
		var low = Engine.Create("Low", typeof(AttackPlane), typeof(NetworkView));
		var high = Engine.Create("High", typeof(AttackPlane), typeof(NetworkView));
		var top = Engine.Create("Top", typeof(AttackPlane), typeof(NetworkView));
		// The floor case at -121 and the ceiling case at 15001 are destroyed in one step while
		// 14500 survives; only the floor case spawns upozorenje.
		low.transform.position = new Vector3(0, -121, 0);
		high.transform.position = new Vector3(0, 14500, 0);
		top.transform.position = new Vector3(0, 15001, 0);
		Engine.Step();
		Assert.True(low == null && top == null && high != null);
		Assert.NotNull(GameObject.Find("upozorenje(Clone)"));
		Assert.Null(GameObject.Find("upozor(Clone)"));
	}

	[Fact]
	public void ProximityAlarmRaisesPitchAndSlowsTimeNearAnObstacle()
	{
		var plane = Plane(typeof(ProximityAlarm));
		var alarm = plane.GetComponent<ProximityAlarm>();
		alarm.targ = plane.transform;
		alarm.mask = 1;
		var wall = Add<BoxCollider>("Wall");
		wall.size = new Vector3(50, 50, 1);
		wall.transform.position = new Vector3(0, 0, 15);
		// A wall 15 units ahead puts the alarm in State 2 after 5.1 seconds. At 10 units it
		// switches to State 1, sets okret.gore to 4000 and slows time to 0.2.
		Run(5.1f);
		Assert.Equal(2, alarm.State);
		wall.transform.position = new Vector3(0, 0, 10);
		Engine.Step();
		Assert.Equal(1, alarm.State);
		Assert.Equal(4000, plane.GetComponent<okret>().gore);
		Assert.Equal(0.2f, Time.timeScale, 3);
	}

	[Fact]
	public void ShotDownEnemyResetsTheStick()
	{
		var plane = Plane();
		plane.tag = "okret";
		Engine.Step();
		var enemy = Engine.Create("Enemy", typeof(avionstuka));
		// The message goes to the enemy, yet it must reach the okret-tagged plane as ResetJoystick
		// without a missing-receiver log.
		enemy.SendMessage("OnDamager", 10f);
		Assert.DoesNotContain("SendMessage ResetJoystick has no receiver!", Engine.Log);
		Assert.Equal(1, plane.GetComponent<okrettopa>().StopRequested);
		Assert.Equal(1, plane.GetComponent<okrettopa1>().stopRequested);
	}

	[Fact]
	public void UpgradesAndThrottleSetTheSpeed()
	{
		PlayerPrefs.SetInt("SPEED", 7);
		var mover = Engine.Create("Mover", typeof(SimpleSpeedMover), typeof(AudioSource));
		var boat = Add<brzina>();
		// A touch at (900, 100) holds the throttle for two seconds; with SPEED 7 the mover's
		// target is expected to be 540.
		Engine.Touch(new Vector2(900, 100));
		Run(2);
		Assert.Equal(540, mover.GetComponent<SimpleSpeedMover>().TargetSpeed);
		Assert.InRange(boat.CurrentSpeed, 290, 300);
		// Releasing the touch lets brzina fall back to about 100 to 120 within two seconds.
		Engine.Touch(null);
		Run(2);
		Assert.InRange(boat.CurrentSpeed, 100, 120);
		Assert.InRange(mover.transform.position.z, 1880, 1960);
	}
}
