using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts the game as play/ does, on a fresh save folder.</summary>
public abstract class GameTest : IDisposable
{
	protected readonly string save = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));

	protected GameTest()
	{
		Environment.SetEnvironmentVariable("PERSISTENT_DATA_PATH", save);
		Host.Start(1);
	}

	protected static T Find<T>(string name) where T : class { return GameObject.Find(name).GetComponent<T>(); }
	protected static GameManager Game { get { return Find<GameManager>("GameManager"); } }
	protected static void Wait(float seconds) { Host.Run("wait " + seconds); }
	protected static string Screen(string under = null) { return Host.Screen(under); }
	protected string Log { get { Host.Run("wait 0.04"); string p = Path.Combine(save, "Player.log"); return File.Exists(p) ? File.ReadAllText(p) : ""; } }

	/// <summary>Quits and starts again on the same save folder, as a player reopening the game.</summary>
	protected void Restart()
	{
		Engine.Reset();
		Host.Start(1);
	}

	public void Dispose()
	{
		Engine.Reset();
		try { Directory.Delete(save, true); } catch (IOException) { }
	}
}
