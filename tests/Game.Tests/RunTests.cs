/*
 * Plays whole runs through the Play helpers and checks what happens in them: climbing by taps,
 * wall turns and banked jumps, the star power, bumpers, rolling barrels, teleporters, pause, and
 * the game-over and retry flow. Most tests choose a test level by name with Game.Level or
 * RunToGameOver, start with a tap on Start_Zone, then after set waits read hero and camera
 * positions, on-screen texts, saved preferences, GlobalGameData fields and the engine's sound log.
 * Some write GlobalGameData.scoreNbFloors directly to reach a floor without climbing to it.
 */
using System.Linq;
using Player;
using UnityEngine;
using Xunit;

public class RunTests : Play
{
	/// <summary>
	/// Looks the hero up again on every read, so each use sees its current position.
	/// </summary>
	static float HeroY => Game.Find("Hero").transform.position.y;
	static float HeroX => Game.Find("Hero").transform.position.x;

	[Fact]
	public void TapsClimbFloorsCollectCoinsAndSpawnTheNextLevel()
	{
		Title();
		Assert.Equal("Top: 0", Text("Nom_Level"));
		Tap("Start_Zone");
		Assert.False(Shown("Overlay_Title") || Shown("Button_Settings"));
		float cameraY = Camera.main.transform.position.y;
		// Eight taps 0.4 s apart must give exactly eight floors, so each tap has to land before
		// the next one.
		for (int i = 0; i < 8; i++) { Tap(); Wait(0.4f); }
		Assert.Equal("8", Text("Score_Nb_Floors"));
		Assert.True(HeroY > 45);
		Assert.True(Camera.main.transform.position.y > cameraY + 40);
		Assert.True(Game.Find("Next_Level").transform.position.y > HeroY);
		Assert.True(Pref("nb_coins") >= 1);
		Assert.Equal(Pref("nb_coins").ToString(), Text("Score_Nb_Coins"));
		// The floors left below the view have gone through the kill zone.
		Assert.DoesNotContain(GameObject.FindGameObjectsWithTag("OneWayPlatform"), floor => floor.transform.position.y < 12);
		// One run started, so gamepubnbr has gone from 0 to 1.
		Assert.Equal(1, Pref("gamepubnbr"));
	}

	[Fact]
	public void WallsTurnTheHeroAndATapInTheAirJumpsOnLanding()
	{
		Title();
		Tap("Start_Zone");
		Wait(1.2f);
		// After 1.2 s the hero has met a wall and turned, which direction 1 records.
		Assert.Equal(1, GlobalGameData.playerDirection);
		Tap();
		// The second tap comes while the hero is in the air, so it is banked as one delayed jump
		// and spent on landing, giving two floors.
		Tap();
		Assert.Equal(1, GlobalGameData.nbDelayedJumps);
		Wait(1);
		Assert.Equal(0, GlobalGameData.nbDelayedJumps);
		Assert.Equal("2", Text("Score_Nb_Floors"));
	}

	[Fact]
	public void TheStarSmashesHazardsUntilItRunsOutThenAHazardEndsTheRun()
	{
		Title();
		RunToGameOver("Hazards", 1);
		// The run is still on (gameState 1) with the star power: the first hazards are smashed
		// rather than killing the hero.
		Assert.True(GlobalGameData.playerHasTheStarPower);
		// The spike and the saw on the first floor are smashed; the spike on the next one is left.
		Assert.Single(GameObject.FindGameObjectsWithTag("Pic"));
		Assert.False(Shown("Scie_Croco"));
		Assert.Contains("soundDestroyWhilePowerUp", EngineHost.Sounds);
		Assert.Equal(1, GlobalGameData.gameState);
		Wait(5);
		// Five seconds later the power has run out, and within two more a hazard has ended the run
		// (gameState 2).
		Assert.False(GlobalGameData.playerHasTheStarPower);
		Wait(2);
		Assert.Equal(2, GlobalGameData.gameState);
		Assert.Contains("soundDiying", EngineHost.Sounds);
	}

	[Fact]
	public void BumpersTurnAndLaunchTheHeroAndShake()
	{
		Title();
		RunToGameOver("Bumpers", 0.7f);
		Assert.Equal(1, GlobalGameData.playerDirection);
		Wait(0.9f);
		// During the bumper launch, collisions between layers 8 and 9 are switched off.
		Assert.True(Physics2D.GetIgnoreLayerCollision(8, 9));
		Wait(1.2f);
		Assert.True(int.Parse(Text("Score_Nb_Floors")) >= 4);
		Assert.Contains("soundBumpersOranges", EngineHost.Sounds);
		Wait(1);
		// After the shake, at least one Bumper_X_2 object must be back at a height of 7.5, to
		// within 0.01.
		Assert.Contains(GameObject.FindGameObjectsWithTag("Bumper_X_2"), x2 => Mathf.Abs(x2.transform.position.y - 7.5f) < 0.01f);
	}

	[Fact]
	public void ABarrelRollsDownTheLadderAndKillsTheHero()
	{
		Title();
		Game.Level("Barrels");
		Tap("Start_Zone");
		Tap();
		Wait(0.6f);
		GameObject barrel = Game.Find("Tonneau_Roulant_Vers_Gauche_Descendant");
		// By 0.6 s the rolling barrel's renderer is switched off.
		Assert.False(barrel.GetComponent<SpriteRenderer>().enabled);
		// A ladder top met on the way down starts no second descent.
		GameObject top = new GameObject("top");
		top.layer = LayerMask.NameToLayer("Collider_Haut_Echelle");
		top.transform.position = barrel.transform.position;
		// A trigger on the ladder-top layer is placed right where the barrel is, to check that
		// meeting it does not start another descent.
		top.AddComponent<BoxCollider2D>().isTrigger = true;
		Wait(2.5f);
		// The barrel ends at a height of 7.5, to two decimals, having killed the hero on its way.
		Assert.Equal(7.5f, barrel.transform.position.y, 2);
		Assert.Equal(2, GlobalGameData.gameState);
	}

	[Fact]
	public void TeleportersWrapTheHeroToTheOtherSide()
	{
		Title();
		RunToGameOver("Teleporters", 1.9f);
		Assert.True(HeroX < -13);
		Wait(0.3f);
		// Within 0.3 s the hero goes from past x = -13 on one side to beyond x = 10 on the other,
		// still facing direction 1.
		Assert.True(HeroX > 10);
		Assert.Equal(1, GlobalGameData.playerDirection);
	}

	[Fact]
	public void PauseStopsTheRunAndTheNextTapResumesIt()
	{
		Title();
		Tap("Start_Zone");
		Wait(0.3f);
		Tap("Button_Pause");
		float x = HeroX;
		Wait(2);
		// Compared exactly: while paused the hero must not move at all.
		Assert.Equal(x, HeroX);
		Assert.True(Shown("ScreenMenuPause"));
		Tap();
		Wait(0.2f);
		Assert.NotEqual(x, HeroX);
		Assert.False(Shown("ScreenMenuPause"));
		// Resuming must set the time scale back to 1.
		Assert.Equal(1f, Time.timeScale);
		Assert.True(Shown("Button_Pause"));
	}

	[Fact]
	public void GameOverStampsTheHighScoreAndOffersTheRetryMenu()
	{
		Title();
		Game.Level("Hazards");
		Tap("Start_Zone");
		Tap();
		Wait(1.2f);
		Assert.True(Shown("Highscore"));
		Wait(5);
		// Reaching one floor on this level is enough to store a high score of 1 and show it in the
		// title text.
		Assert.Equal(1, Pref("highscore"));
		Assert.Equal("Top: 1", Text("Nom_Level"));
		Assert.Contains("Game Center non connecté : score not submitted", EngineHost.Log);
		Assert.False(Shown("RetryBox"));
		Assert.Equal("GIFT IN:", Text("Txt4"));
		Assert.True(Shown("Button_Restart") && Shown("Button_Share") && Shown("Button_SettingsRetry") && Shown("Button_GameCenter"));
		// Unless RetryBox is shown, the screen offers restart, share, settings and the
		// leaderboard.
		Assert.Equal(1, GlobalGameData.interrupt);
	}

	[Fact]
	public void RetryStartsAtTheLastCheckpointForAHeartAndRestartRefillsThem()
	{
		Title(("hearts", 2));
		// Title is given "hearts" 2, but the count is checked under the "coeurs" preference.
		Assert.Equal(2, Pref("coeurs"));
		Game.Level("Hazards");
		Tap("Start_Zone");
		// The floor is forced to 57 so the retry box offers floor 50; with 25 it offers 25 and
		// with 24 none, which fits the last multiple of 25 at or below the floor reached.
		GlobalGameData.scoreNbFloors = 57;
		Wait(11);
		// Pressed before the screen is built: ignored.
		Tap("Pause_Zone");
		Assert.False(Shown("PF_MenuHeart"));
		Wait(1);
		Assert.Equal("Retry at floor 50 ?", Text("Txt1"));
		Assert.Equal("X 2", Text("Txt2"));
		Tap("Pause_Zone");
		Wait(1);
		Assert.Equal("50", Text("Score_Nb_Floors"));
		// Taking the retry costs one heart, from 2 to 1, and puts the run back at floor 50 on the
		// title.
		Assert.Equal(1, Pref("coeurs"));
		Assert.True(Shown("Start_Zone") && Shown("Overlay_Title"));
		Tap("Start_Zone");
		Wait(11);
		Assert.Equal("Retry at floor 50 ?", Text("Txt1"));
		Tap("Button_Restart");
		Wait(1);
		Assert.Equal("0", Text("Score_Nb_Floors"));
		// Restart instead of retry puts the floor back to 0 and the hearts back up to 2.
		Assert.Equal(2, Pref("coeurs"));
		Assert.True(Shown("Coin_UI"));
	}

	[Fact]
	public void WithNoBankedHeartTheRetryBoxSendsToTheShop()
	{
		Title();
		Game.Level("Hazards");
		Tap("Start_Zone");
		GlobalGameData.scoreNbFloors = 24;
		Wait(11);
		Assert.False(Shown("RetryBox"));
		Tap("Button_Restart");
		Wait(1);
		Tap("Start_Zone");
		GlobalGameData.scoreNbFloors = 25;
		Wait(12);
		// With no hearts saved, the same box asks to buy hearts, and a tap opens the heart shop
		// rather than retrying.
		Assert.Equal("Buy Hearts to retry at floor 25 ?", Text("Txt1"));
		Tap("Pause_Zone");
		Assert.True(Shown("PF_MenuHeart"));
		Assert.Equal(0, Pref("coeurs"));
	}
}
