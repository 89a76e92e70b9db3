using System;
using System.IO;
using Player;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test drives the game as the Player does, on a PlayerPrefs file of its own.
/// </summary>
public abstract class Play : IDisposable
{
	readonly string prefsFile = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N") + ".txt");

	protected Play()
	{
		Environment.SetEnvironmentVariable("GAME_PREFS", prefsFile);
		Environment.SetEnvironmentVariable("GAME_NETWORK", null);
		Environment.SetEnvironmentVariable("GAME_AD_RESULT", null);
		Environment.SetEnvironmentVariable("GAME_SEED", "1");
	}

	public void Dispose()
	{
		EngineHost.Reset();
		Environment.SetEnvironmentVariable("GAME_PREFS", null);
		File.Delete(prefsFile);
	}

	/// <summary>
	/// Launches the app and waits for the title. The values given are stored first, over the
	/// first-launch defaults, as an earlier session would have left them.
	/// </summary>
	protected static void Title(params (string key, object value)[] stored)
	{
		Game.Launch();
		foreach (var (key, value) in stored)
			if (value is string text) PlayerPrefs.SetString(key, text);
			else PlayerPrefs.SetInt(key, (int)value);
		PlayerPrefs.Save();
		Game.Launch();
		Game.Wait(9.5f);
	}

	protected static void Wait(float seconds) => Game.Wait(seconds);
	protected static void Tap(string tag) => Assert.True(Game.Tap(tag), "nothing tagged " + tag);
	protected static void Tap() => Game.Tap();
	protected static string Text(string tag) => Game.Text(tag);
	protected static bool Shown(string tag) => Game.Find(tag) != null;
	protected static int Pref(string key) => PlayerPrefs.GetInt(key);

	/// <summary>The turn about z, in degrees, of the object with that tag.</summary>
	protected static double Turn(string tag)
	{
		Quaternion rotation = Game.Find(tag).transform.rotation;
		return 2 * Math.Atan2(rotation.z, rotation.w) * 180 / Math.PI;
	}

	/// <summary>
	/// Starts a run on that level and lets it go until the hero dies and game over is built.
	/// </summary>
	protected static void RunToGameOver(string level, float seconds)
	{
		Game.Level(level);
		Tap("Start_Zone");
		Wait(seconds);
	}
}
