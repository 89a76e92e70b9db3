/*
 * Launches the app on the fresh prefs file that Play sets up and checks the first-launch defaults,
 * the title shown after 9.5 seconds, and the ad log line. It then relaunches with a stored value
 * changed.
 */
using Player;
using UnityEngine;
using Xunit;

public class LaunchTests : Play
{
	[Fact]
	public void FirstLaunchWritesDefaultsThenTheTitleShowsAndLaterLaunchesKeepThem()
	{
		Game.Launch();
		Assert.Equal(1, Pref("Start"));
		Assert.Equal(25, Pref("perso2"));
		Assert.Equal(0, Pref("hearts"));
		Assert.Equal(1, Pref("Lst_Plyr_ID"));
		Wait(9.5f);
		Assert.Equal("GameContent", EngineHost.SceneName);
		Assert.True(Shown("Overlay_Title") && Shown("Button_PlayerSelect") && Shown("Button_Settings") && Shown("Recep_Counter"));
		Assert.Equal("Top: 0", Text("Nom_Level"));
		Assert.Contains("Ads initializing", EngineHost.Log);

		// Title launches the app twice and stores nothing, so perso2 staying 0 shows that a later
		// launch keeps a stored value rather than writing the default 25 again.
		PlayerPrefs.SetInt("perso2", 0);
		PlayerPrefs.Save();
		Title();
		Assert.Equal(0, Pref("perso2"));
	}
}
