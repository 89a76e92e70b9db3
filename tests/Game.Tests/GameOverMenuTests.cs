/*
 * Drives the game-over menus end to end through the Play helpers: each test starts from the title
 * with chosen saved values, plays the hazard level to game over, then taps named objects and lets
 * time pass before checking texts, sprite paths, saved preferences and the engine's log. Chance
 * and outcomes are steered through the GAME_SEED, GAME_AD_RESULT and GAME_NETWORK environment
 * variables, each set before the Title call that should see it. Rewards are checked twice: the
 * saved nb_coins is already final while the on-screen counter is still counting up.
 */
using System;
using System.Collections.Generic;
using Player;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The game-over side menus (gift, elevator, ad, share, leaderboard) and the sign-in.</summary>
public class GameOverMenuTests : Play
{
	/// <summary>
	/// Computed once, when the class is first used, so it is already five minutes gone for every
	/// test; it marks a timer that has run out.
	/// </summary>
	static readonly string Past = DateTime.Now.AddMinutes(-5).ToString();
	/// <summary>
	/// The only coin amounts a gift box may hold; the gift tests check every prize against this
	/// list.
	/// </summary>
	static readonly int[] Prizes = { 20, 60, 120 };

	/// <summary>
	/// Gives null when the Image has no sprite, so the gift tests can assert that a box not picked
	/// shows no art.
	/// </summary>
	static string Sprite(string tag) => Game.Find(tag).GetComponent<Image>().sprite?.path;
	/// <summary>
	/// Reads the coin counter on screen, as distinct from the saved nb_coins; throws if the text is
	/// not a whole number.
	/// </summary>
	static int Coins() => int.Parse(Text("Score_Nb_Coins"));
	/// <summary>
	/// Fails the test if any log line contains "Exception" or starts with "Error".
	/// </summary>
	static void NoErrors() => Assert.DoesNotContain(EngineHost.Log, line => line.Contains("Exception") || line.StartsWith("Error"));

	/// <summary>A run on the hazard level, left until the whole game-over screen is built.</summary>
	static void GameOver() => RunToGameOver("Hazards", 10);

	/// <summary>
	/// Process-wide, so the seed stays in force for every later Title call until it is set again.
	/// </summary>
	static void Seed(int seed) => Environment.SetEnvironmentVariable("GAME_SEED", seed.ToString());

	[Fact]
	public void ArrivedGiftOpensThreeBoxesAndTheOnePickedCountsItsPrizeUpAndSavesIt()
	{
		Title(("timegoal", Past), ("gamenumber", 1), ("nb_coins", 7)); GameOver();
		Assert.Equal("GIFT arrived!", Text("Txt4"));
		Tap("BoxA_Zone");
		Assert.True(Shown("BoxA") && Shown("BoxB") && Shown("BoxC"));
		Tap("BoxB"); Wait(1);
		// The prize is read back from the save: with 7 coins before and a 60 prize, nb_coins is 67
		// and prize is 60.
		int prize = Pref("nb_coins") - 7;
		Assert.Equal("GFX/box9 GFX/x" + prize, Sprite("BoxB") + " " + Sprite("Cadeau2"));
		// One second in, the counter is part way: for a 60 prize it must lie between 8 and 66, and
		// after three more seconds it must reach 67.
		Assert.InRange(Coins(), 8, 6 + prize);
		Wait(3); Assert.Equal(7 + prize, Coins());
		Assert.True(Shown("Button_Restart") && !Shown("BoxB") && Text("Txt4") == "GIFT IN:");
		NoErrors();
	}

	[Fact]
	public void BeforeItsTimerTheGiftShowsTheMinutesLeftAndCannotBeOpened()
	{
		Title(("timegoal", DateTime.Now.AddMinutes(10).ToString()), ("gamenumber", 1)); GameOver();
		// The timer was set ten minutes ahead, but a little time passes before the screen is
		// built, so the minutes shown come out as 9.
		Assert.Equal("GIFT IN: 9 MIN.", Text("Txt4") + " " + Text("Txt5"));
		Tap("BoxA_Zone");
		// The box does not open, yet gamenumber still goes from 1 to 2 over the run.
		Assert.True(!Shown("BoxA") && Pref("gamenumber") == 2);
		NoErrors();
	}

	[Fact]
	public void GiftScreenTakesOnePickAndEachPrizeMatchesItsLabel()
	{
		var prizes = new HashSet<string>();
		for (int seed = 1; seed <= 15; seed++) {
			Seed(seed);
			Title(("timegoal", Past), ("gamenumber", 1), ("nb_coins", 0)); GameOver();
			// Seeds 1, 2, 3 pick boxes B, C, A in turn; the taps on all three boxes after the pick
			// check that only the first one counts.
			int box = seed % 3;
			Tap("BoxA_Zone"); Tap("Box" + "ABC"[box]); Tap("BoxA"); Tap("BoxB"); Tap("BoxC"); Wait(1);
			for (int other = 0; other < 3; other++)
				Assert.Equal(other == box ? "GFX/box9" : null, Sprite("Box" + "ABC"[other]));
			int prize = Pref("nb_coins");
			Assert.Contains(prize, Prizes);
			Assert.Equal("GFX/x" + prize, Sprite("Cadeau" + (box + 1)));
			Wait(3);
			// The count-up runs on the gift menu, which goes 1.5 s after the coins fly: a 60 stops short.
			Assert.Equal(prize, Pref("nb_coins"));
			// Lower bound traced: a 20 prize must be fully counted, while for 60 or 120 the
			// counter only has to reach 50.
			Assert.InRange(Coins(), Math.Min(prize, 50), prize);
			// Box letter and prize together, so three boxes by three prizes can give at most 9
			// distinct pairs.
			prizes.Add("ABC"[box] + " " + prize);
		}
		// Each box can give each of the three prizes.
		Assert.Equal(9, prizes.Count);
		NoErrors();
	}

	[Fact]
	public void ElevatorSpendsHundredCoinsOnANewHeroAndStartRunsWithIt()
	{
		// 150 coins is enough to buy one hero and leaves exactly 50, which the assertions after
		// the draw expect.
		Title(("nb_coins", 150)); GameOver();
		Assert.Equal("New Character", Text("Txt6"));
		Tap("Box_Perso"); Wait(1);
		Assert.True(Shown("Image_elevator"));
		Assert.Equal(45, Turn("wheel2"), 1);
		Tap("Button_elevator"); Wait(5);
		int hero = Pref("Lst_Plyr_ID");
		Assert.True(Pref("perso" + hero) == 1 && Pref("nb_coins") == 50 && Coins() == 50);
		Assert.Equal("GFX/Personnages/hero" + hero, Sprite("Perso_Zoom"));
		// The text is "You Won ", one or more line breaks, a name beginning with a word character,
		// then " !!!".
		Assert.Matches(@"^You Won \n+\w[\w -]* !!!$", Text("Txt1"));
		Tap("Start_Elevator"); Wait(2);
		Assert.Equal("GFX/Personnages/hero" + hero, Game.Find("Hero").GetComponent<SpriteRenderer>().sprite.path);
		Tap("Start_Zone"); Assert.True(Shown("Button_Pause"));
		NoErrors();
	}

	[Fact]
	public void ElevatorNeedsHundredCoinsDrawsHeroes26To34AndExitsToGameOver()
	{
		// 99 coins hides the elevator box, while every later draw starts from 100, so 100 is the
		// threshold.
		Title(("nb_coins", 99)); GameOver();
		Assert.False(Shown("Box_Perso"));
		var drawn = new HashSet<int>();
		for (int seed = 1; seed <= 30; seed++) {
			Seed(seed);
			Title(("nb_coins", 100)); GameOver();
			Tap("Box_Perso"); Wait(1); Tap("Button_elevator"); Wait(5);
			drawn.Add(Pref("Lst_Plyr_ID"));
			Tap("Exit_Elevator");
			Assert.True(Shown("Button_Restart") && !Shown("Image_elevator") && !Shown("Box_Perso"));
		}
		Assert.All(drawn, hero => Assert.InRange(hero, 26, 34));
		// Thirty seeded draws must stay within 26 to 34 and include both ends of that range.
		Assert.True(drawn.Contains(26) && drawn.Contains(34));
		NoErrors();
	}

	[Fact]
	public void WatchedAdCountsTwentyCoinsUpSavesThemAndStartsTheCooldown()
	{
		Title(("gamepubnbr", 4), ("nb_coins", 30)); GameOver();
		Assert.Equal("Get some    ?", Text("Txt3"));
		Tap("Icon_Play");
		Assert.Contains("Advertisement shown (stand-in): Finished", EngineHost.Log);
		Wait(1);
		// At one second the saved total is already 30 + 20 = 50 while the counter is still between
		// the two.
		Assert.True(Pref("nb_coins") == 50 && Coins() > 30 && Coins() < 50);
		Wait(3);
		Assert.True(Coins() == 50 && Pref("pub_press") == 1 && Pref("gamepubnbr") == 0);
		var end = DateTime.Parse(PlayerPrefs.GetString("timepubgoal"));
		// The cooldown end is saved as text and must fall between four and five minutes from now.
		Assert.InRange(end, DateTime.Now.AddMinutes(4), DateTime.Now.AddMinutes(5));
		NoErrors();
	}

	[Fact]
	public void SkippedOrFailedAdSaysSoAndOffersAgainOfflineSaysNetworkErrorUntilTapped()
	{
		foreach (string result in new[] { "Skipped", "Failed" }) {
			Environment.SetEnvironmentVariable("GAME_AD_RESULT", result);
			Title(("gamepubnbr", 4), ("nb_coins", 30)); GameOver();
			Tap("Icon_Play");
			Assert.Equal("Add Failed", Text("Txt3"));
			// A skipped or failed ad leaves both coins and the game count unchanged, so the offer
			// comes back after the next run.
			Assert.True(Pref("nb_coins") == 30 && Pref("gamepubnbr") == 4);
			Tap("Button_Restart"); Wait(2); GameOver();
			Assert.True(Shown("Icon_Play"));
		}
		// GAME_AD_RESULT is still set to "Failed" from the loop above when the offline case runs.
		Environment.SetEnvironmentVariable("GAME_NETWORK", "offline");
		Title(("gamepubnbr", 4)); GameOver();
		Tap("Icon_Play");
		Assert.Equal("Network Error", Text("Txt3"));
		Tap("MsgZone");
		Assert.True(!Shown("MsgZone") && !Shown("Icon_Play") && Text("Txt3") == "");
		NoErrors();
	}

	[Fact]
	public void AdIsOfferedAfterMoreThanFourGamesOnceTheCooldownHasPassed()
	{
		string future = DateTime.Now.AddMinutes(3).ToString();
		// Each row is games played, whether the ad was pressed, cooldown end and whether the offer
		// shows: 3 games hides it, 4 shows it, a pending cooldown hides it and a passed one shows
		// it again.
		foreach (var (games, pressed, goal, offered) in new[] {
			(3, 0, "", false), (4, 0, "", true), (4, 1, future, false), (4, 1, Past, true) }) {
			Title(("gamepubnbr", games), ("pub_press", pressed), ("timepubgoal", goal)); GameOver();
			Assert.Equal(offered, Shown("Icon_Play"));
		}
	}

	[Fact]
	public void RewardsAreCountedOnceEvenWithTheAdCoinTappedAndTheGiftOpenedAfter()
	{
		Title(("timegoal", Past), ("gamenumber", 1), ("gamepubnbr", 4), ("nb_coins", 30)); GameOver();
		// Tapping the ad coin after the ad must not pay its 20 a second time.
		Tap("Icon_Play"); Tap("Piece_Pub"); Wait(3);
		Assert.True(Pref("nb_coins") == 50 && Coins() == 50);
		Tap("BoxA_Zone"); Tap("BoxA"); Wait(4);
		int prize = Pref("nb_coins") - 50;
		Assert.True(Array.IndexOf(Prizes, prize) >= 0 && Coins() == 50 + prize);
		Tap("Button_Restart"); Wait(2);
		// The counter keeps the combined total after a restart, so neither reward is added again.
		Assert.Equal(50 + prize, Coins());
		NoErrors();
	}

	[Fact]
	public void ShareShowsBothNetworksWhoseLinksCarryTheFloorsAndExitRebuildsGameOverAtOnce()
	{
		Title(); GameOver();
		Tap("Button_Share");
		Assert.Equal("Twitter Facebook", Text("Txt1") + " " + Text("Txt2"));
		Tap("Tweet"); Tap("FB");
		// The first recorded link is the tweet and the second the Facebook one, in the order they
		// were tapped.
		Assert.StartsWith("http://twitter.com/intent/tweet?text=NEW%20RECORD%21%20I%27ve%20reached%20Floor%20n%C2%B00%21", EngineHost.Urls[0]);
		Assert.Contains("name=I've%20reached%20floor%200!", EngineHost.Urls[1]);
		Tap("ExitShare");
		// Checked with no wait, so the game-over screen has to be rebuilt in the same step as the
		// exit tap.
		Assert.True(Shown("Button_Restart") && Shown("Box_Cado") && !Shown("Tweet") && Text("Txt1") == "");
		NoErrors();
	}

	[Fact]
	public void LeaderboardButtonAsksTheLeaderboardToShow()
	{
		Title(); GameOver();
		Tap("Button_GameCenter");
		// Without a sign-in the request is only logged.
		Assert.Contains("Leaderboard asked for (not signed in)", EngineHost.Log);
	}

	[Fact]
	public void SignInAtLaunchLogsTheAnswerAndThePlayersAttributes()
	{
		// One second after launch is enough for the sign-in answer and the empty player attributes
		// to be logged.
		Title(); Wait(1);
		Assert.Contains("delegate call back status= not authenticated", EngineHost.Log);
		Assert.Contains(" alias=  name=  id= ", EngineHost.Log);
	}
}
