/*
 * Runs timed destroyers, a spinning radar, a scrolling sea and a pitching boat for set times and
 * checks what is gone and how far each has turned.
 */
using UnityEngine;
using Xunit;

/// <summary>Job 18: effects and scenery.</summary>
public class EffectsTests : SceneTest
{
	[Fact]
	public void EffectsSpinScrollAndGoAfterTheirDelay()
	{
		var smoke = Add<TimedObjectDestructor>();
		smoke.timeOut = 0.5f;
		var wreck = Add<DestroyAfterDelay>();
		wreck.vrem = 1;
		var radar = Add<NewBehaviourScript103>();
		var sea = Engine.Create("Sea", typeof(MeshRenderer), typeof(UVScroller_water)).GetComponent<Renderer>();
		Run(0.52f);
		Assert.False(smoke.gameObject);
		Assert.True(wreck.gameObject);
		// 187.2 degrees in 0.52 seconds is 360 a second, and 0.052 is 0.1 a second.
		Assert.Equal(187.2f, radar.transform.eulerAngles.y, 1);
		Assert.Equal(0.052f, sea.material.mainTextureOffset.y, 4);
		Run(0.5f);
		Assert.False(wreck.gameObject);
	}

	[Fact]
	public void PitchingObjectStaysWithinItsBand()
	{
		var boat = Add<NewBehaviourScript91>();
		Run(3);
		Assert.Equal(0, boat.transform.localEulerAngles.x, 3);
		Run(1);
		Assert.Equal(15, boat.transform.localEulerAngles.x, 3);
	}
}
