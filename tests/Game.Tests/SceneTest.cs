using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from an empty scene, empty prefs and its own master server list.</summary>
public abstract class SceneTest : IDisposable
{
	protected SceneTest()
	{
		Engine.Reset();
		Engine.HostFile = Path.Combine(Path.GetTempPath(), "game-tests-hosts-" + Guid.NewGuid().ToString("N") + ".txt");
	}

	public void Dispose() => File.Delete(Engine.HostFile);

	/// <summary>Builds a scene object carrying one script, as a scene would hold it.</summary>
	protected static T Add<T>(string name = null) where T : Component => Engine.Create(name ?? typeof(T).Name, typeof(T)).GetComponent<T>();

	/// <summary>Runs frames for the given seconds of game time.</summary>
	protected static void Run(float seconds) => Engine.Step((int)Math.Ceiling(seconds / Engine.FrameTime));
}
