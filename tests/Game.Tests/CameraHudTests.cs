/*
 * Sets up cameras, a radar, a hull, and scaling and orbit scripts on created objects, steps the
 * engine and checks the resulting positions, viewport rects, scales, angles and materials against
 * values fixed by the stored preferences.
 */
using UnityEngine;
using Xunit;

/// <summary>Job 17: cameras, VR and HUD.</summary>
public class CameraHudTests : SceneTest
{
	[Fact]
	public void CameraFollowsItsTargetAndSplitsTheScreenInVr()
	{
		// With these two keys set, the test expects the screen split into halves 0.42 wide, the
		// left one starting at 0.08.
		PlayerPrefs.SetInt("vreal", 1);
		PlayerPrefs.SetInt("note4", 2);
		var cam = Engine.Create("Main Camera", typeof(Camera), typeof(SmoothFollow)).GetComponent<SmoothFollow>();
		var eye = Engine.Create("Right eye", typeof(Camera));
		eye.SetActive(false);
		cam.secondCamera = eye;
		var plane = Engine.Create("Plane");
		plane.transform.position = new Vector3(100, 50, 0);
		Engine.Step();
		cam.SendMessage("SetTarget", plane.transform);
		Run(6);
		Assert.True(eye.active);
		Assert.Equal(new Rect(0.08f, 0, 0.42f, 1), cam.GetComponent<Camera>().rect);
		Assert.Equal(new Rect(0.5f, 0, 0.42f, 1), eye.GetComponent<Camera>().rect);
		Assert.Equal(20.6f, cam.distance, 1);
		var pos = cam.transform.position;
		Assert.Equal(100f, pos.x, 2);
		Assert.Equal(20.6f, Vector3.Distance(pos, plane.transform.position + new Vector3(0, 5, 0)), 1);
		Assert.True(Vector3.Angle(cam.transform.forward, plane.transform.position - pos) < 0.1f);
	}

	[Fact]
	public void RadarFollowsThePlaneAndScalesWithUpgradeAndAltitude()
	{
		PlayerPrefs.SetInt("RADAR", 7);
		var plane = Engine.Create("Plane");
		plane.transform.position = new Vector3(30, -250, 40);
		var radar = Add<radar>();
		var ring = Add<lopradar>();
		ring.target = plane.transform;
		var size = Engine.Create("Radar camera", typeof(Camera), typeof(NewBehaviourScript51)).GetComponent<Camera>();
		Engine.Step();
		radar.SendMessage("SetTarget", plane.transform);
		Engine.Step();
		// The radar keeps the plane's x and z but not its height: -250 becomes -500.
		Assert.Equal(new Vector3(30, -500, 40), radar.transform.position);
		Assert.Equal(350f, ring.transform.localScale.x, 2);
		Assert.Equal(13400f, size.orthographicSize);
	}

	[Fact]
	public void ExpertModeMakesTheHullSeeThrough()
	{
		PlayerPrefs.SetInt("expert", 1);
		var hull = Engine.Create("Hull", typeof(MeshRenderer), typeof(NewBehaviourScript54)).GetComponent<Renderer>();
		Engine.Step();
		// The stub's Shader.Find names any shader asked for, so this checks the name the script
		// requested.
		Assert.Equal(0.3f, hull.material.color.a);
		Assert.Equal("Transparent/Diffuse", hull.material.shader.name);
	}

	[Fact]
	public void DistantPlanesGrowWithinTheirClamp()
	{
		var me = Add<povecanje1>();
		me.avion = "Enemy";
		var near = Engine.Create("Near");
		var far = Engine.Create("Far");
		near.tag = far.tag = "Enemy";
		near.transform.position = new Vector3(0, 0, 1000);
		far.transform.position = new Vector3(0, 0, 4000);
		Engine.Step();
		// Scale grows with distance: 2 at 1000 units and 6 at 4000.
		Assert.Equal(2f, near.transform.localScale.x, 3);
		Assert.Equal(6f, far.transform.localScale.x, 3);
	}

	[Fact]
	public void OrbitPitchStopsAtItsLowerLimitAfterAFastDrag()
	{
		// Tagged so that Camera.main picks this camera.
		Engine.Create("Main Camera", typeof(Camera)).tag = "MainCamera";
		var orbit = Add<okrettargcam>();
		orbit.target = Engine.Create("Pivot").transform;
		Engine.Step();
		Assert.Equal(15, orbit.target.localEulerAngles.x, 3);
		// A 30-pixel drag over two frames gives a Began and then a Moved touch; the pitch starts
		// at 15 and must stay there.
		Engine.Touch(new Vector2(600, 300));
		Engine.Step();
		Engine.Touch(new Vector2(600, 330));
		Engine.Step();
		Assert.Equal(15, orbit.target.localEulerAngles.x, 3);
	}
}
