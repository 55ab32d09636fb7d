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
	protected static MonsterOn Monsters { get { return Find<MonsterOn>("MonsterManager"); } }
	protected static AchievementManager Achievements { get { return Find<AchievementManager>("AchievementManager"); } }
	protected static string Ment { get { return Screen("MentText"); } }
	protected static void Wait(float seconds) { Host.Run("wait " + seconds); }
	protected static string Screen(string under = null) { return Host.Screen(under); }

	/// <summary>Taps an active object; fails if there is none of that name.</summary>
	protected static void Click(string name) { Assert.Equal("", Host.Run("click " + name)); }

	/// <summary>Runs frame by frame until the condition holds; false if it never did in time.</summary>
	protected static bool WaitFor(Func<bool> condition, float seconds)
	{
		for (int i = 0; i < seconds * 30; i++)
		{
			if (condition()) return true;
			Engine.Frame();
		}
		return condition();
	}

	/// <summary>Moves the last save time into the past, as if the player had been away that long.</summary>
	protected static void Away(double seconds) { PlayerPrefs.SetString("SaveLastTime", DateTime.Now.AddSeconds(-seconds).ToString()); }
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
