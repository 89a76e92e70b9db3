using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class LaunchTests : IDisposable
{
	readonly string prefsFile = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N") + ".txt");

	public LaunchTests()
	{
		Environment.SetEnvironmentVariable("GAME_PREFS", prefsFile);
		EngineHost.RegisterScene("LaunchTest", () =>
		{
			var manager = new GameObject("GameManager");
			manager.AddComponent<GameManager>();
			manager.AddComponent<GlobalGameData>();
			// The intro's first step fades this logo.
			new GameObject("LogoCB") { tag = "LogoCB" }.AddComponent<UnityEngine.UI.Image>();
		});
	}

	public void Dispose()
	{
		EngineHost.Reset();
		Environment.SetEnvironmentVariable("GAME_PREFS", null);
		File.Delete(prefsFile);
	}

	static void Launch()
	{
		EngineHost.Reset();
		EngineHost.LoadScene("LaunchTest");
		EngineHost.Frame();
		EngineHost.Shutdown();
	}

	[Fact]
	public void FirstLaunchWritesDefaultsAndLaterLaunchesKeepThem()
	{
		Launch();
		Assert.Equal(1, PlayerPrefs.GetInt("Start"));
		Assert.Equal(25, PlayerPrefs.GetInt("perso2"));
		Assert.Equal(0, PlayerPrefs.GetInt("hearts"));
		Assert.Equal(1, PlayerPrefs.GetInt("Lst_Plyr_ID"));
		Assert.Equal(60, Time.captureFramerate);

		PlayerPrefs.SetInt("perso2", 0);
		PlayerPrefs.Save();
		Launch();
		Assert.Equal(0, PlayerPrefs.GetInt("perso2"));
		Assert.Equal(1, PlayerPrefs.GetInt("Start"));
	}
}
