using System;
using UnityEngine;
using Xunit;

// The engine stand-in's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts as a fresh install would and builds its level through the example's Scene,
/// stepping the engine with the example's commands. No test may leave an error line behind.
/// </summary>
public abstract class SceneTest : IDisposable
{
	protected InGameUI ui;

	protected SceneTest()
	{
		PlayerPrefs.DeleteAll();
		Engine.Log.Clear();
		InGameUI.isGameStart = false;
	}

	protected void Load(int level)
	{
		ui = Scene.Load(level);
	}

	protected void Run(params string[] commands)
	{
		foreach (string c in commands)
			Scene.Run(c);
	}

	protected static bool On(string name)
	{
		return Scene.Find(name).activeSelf;
	}

	/// <summary>Whether the log holds that line; the log is then forgotten.</summary>
	protected static bool Logged(string line)
	{
		NoErrorLogged();
		bool found = Engine.Log.Contains(line);
		Engine.Log.Clear();
		return found;
	}

	static void NoErrorLogged()
	{
		Assert.DoesNotContain(Engine.Log, l => l.StartsWith("error"));
	}

	void IDisposable.Dispose()
	{
		NoErrorLogged();
	}
}
