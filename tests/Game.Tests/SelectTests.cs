/*
 * Covers the hero select carousel, the new-character badge and the heart tutorial shown at floor
 * 25. Carousel tests open the select from the title, step with the arrow buttons and read the hero
 * name in Txt1 and the sprite path of each holder image, where null means the slot is hidden.
 * Tutorial tests reach floor 25 by forcing the counter to 24 and jumping, then check that time
 * stops, that taps on Tuto_Zone step through the images, and that closing the tutorial brings back
 * the game's time scale.
 */
using Player;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SelectTests : Play
{
	/// <summary>The art an enabled image shows, or null when the image is hidden or gone.</summary>
	static string Art(string tag)
	{
		// Null at any point, whether from a missing object, no Image or a disabled one, comes out
		// as a null path, so hidden slots can be checked with Assert.Null.
		Image image = Game.Find(tag)?.GetComponent<Image>();
		return image != null && image.enabled ? image.sprite?.path : null;
	}

	static string HeroArt() => Game.Find("Hero").GetComponent<SpriteRenderer>().sprite.path;
	/// <summary>
	/// In the assertions, locked heroes use the "heron" prefix and unlocked ones "hero", both
	/// followed by the hero number.
	/// </summary>
	const string Heroes = "GFX/Personnages/";

	/// <summary>Starts a run at floor 24 on A1 and jumps until the next floor marker counts 25.</summary>
	static void ReachFloor25()
	{
		Game.Level("A1");
		Tap("Start_Zone");
		GlobalGameData.scoreNbFloors = 24;
		// Up to 12 taps, with a 0.5 s wait after each, stopping as soon as the counter reads 25.
		for (int i = 0; i < 12 && Text("Score_Nb_Floors") != "25"; i++, Wait(0.5f))
			Tap();
		Assert.Equal("25", Text("Score_Nb_Floors"));
		Wait(0.5f);
	}

	[Fact]
	public void CarouselShowsTheLastHeroAndItsNeighboursAndArrowsMoveOneHero()
	{
		// A record of 60 with hero 2 last chosen gives neighbours 1 and 3, and no second slot on
		// the left since nothing lies before hero 1.
		Title(("highscore", 60), ("Lst_Plyr_ID", 2));
		Tap("Button_PlayerSelect");
		Assert.Equal("Nerthal", Text("Txt1"));
		Assert.Equal(Heroes + "hero2", Art("Player_HolderCur"));
		Assert.Equal(Heroes + "hero1", Art("Player_HolderPrv"));
		Assert.Null(Art("Player_Holder_Prv2"));
		Assert.Equal(Heroes + "hero3", Art("Player_HolderNxt"));
		Assert.Equal(Heroes + "heron4", Art("Player_Holder_Nxt2"));
		Assert.True(Shown("Plyr_Slct_Lft") && Shown("Plyr_Slct_Rght") && Shown("Button_StartPlyrSlct"));

		Tap("Plyr_Slct_Rght");
		Tap("Plyr_Slct_Rght");
		// Two steps right lands on hero 4, still locked at a record of 60, so it shows its unlock
		// goal and a buy button in place of start.
		Assert.Equal("Reach 75th floor", Text("Txt1"));
		// The wheel turns 45 degrees a step, from its 180.
		Assert.Equal(270, Turn("wheel2"), 1);
		Assert.Equal(Heroes + "heron4", Art("Player_HolderCur"));
		Assert.True(Shown("Button_BuyPlyrSlct") && !Shown("Button_StartPlyrSlct"));

		Tap("Plyr_Slct_Lft");
		Tap("Plyr_Slct_Lft");
		Tap("Plyr_Slct_Lft");
		// Three steps left from hero 4 reaches hero 1, the first, where the left arrow and both
		// left slots are hidden.
		Assert.Equal("Bob", Text("Txt1"));
		Assert.True(Shown("Button_StartPlyrSlct") && Shown("Plyr_Slct_Rght") && !Shown("Plyr_Slct_Lft"));
		Assert.Null(Art("Player_HolderPrv") ?? Art("Player_Holder_Prv2"));
		Assert.Equal(Heroes + "hero2", Art("Player_HolderNxt"));
	}

	[Fact]
	public void StartKeepsTheShownHeroAndExitLeavesTheKeptOne()
	{
		Title(("highscore", 60));
		Tap("Button_PlayerSelect");
		Tap("Plyr_Slct_Rght");
		Tap("Plyr_Slct_Rght");
		Tap("Button_StartPlyrSlct");
		Assert.True(Shown("Start_Zone") && Shown("Button_PlayerSelect") && !Shown("PF_MenuSlctPlyr"));
		Assert.Equal(Heroes + "hero3", HeroArt());
		// Start saves the shown hero, 3, as the last one chosen.
		Assert.Equal(3, Pref("Lst_Plyr_ID"));

		Tap("Button_PlayerSelect");
		Tap("Plyr_Slct_Rght");
		Assert.Equal(Heroes + "heron4", HeroArt());
		Tap("Exit_MenuPlayer");
		Assert.True(Shown("Start_Zone"));
		// Browsing changes the hero's art at once, and leaving without starting puts back the
		// saved hero.
		Assert.Equal(Heroes + "hero3", HeroArt());
		Assert.Equal(3, Pref("Lst_Plyr_ID"));

		Game.Quit();
		Title();
		// The choice survives quitting, so the next title screen shows hero 3 again.
		Assert.Equal(Heroes + "hero3", HeroArt());
	}

	[Fact]
	public void NewCharacterBadgeShowsUntilTheSelectIsOpened()
	{
		Title();
		Assert.True(Shown("Tilt"));
		Tap("Button_PlayerSelect");
		Assert.False(Shown("Tilt"));
		// Opening the select stores the current hero count as charcount, which is what hides the
		// badge from then on, after a restart too.
		Assert.Equal(GlobalGameData.countplayer, Pref("charcount"));
		Tap("Exit_MenuPlayer");
		Assert.False(Shown("Tilt"));
		Game.Quit();
		Title();
		Assert.False(Shown("Tilt"));
	}

	[Fact]
	public void TutorialAtFloor25StopsPlayAndThreeTapsCloseIt()
	{
		Title();
		ReachFloor25();
		Assert.True(Shown("Box_Tuto") && Shown("Tuto_Zone"));
		// Time is stopped and one heart is saved when the tutorial opens.
		Assert.Equal((0f, 1), (Time.timeScale, Pref("hearts")));
		Vector3 frozen = Game.Find("Hero").transform.position;
		Wait(1);
		Assert.Equal(frozen, Game.Find("Hero").transform.position);

		Tap("Tuto_Zone");
		Assert.Equal("GFX/Coeurs/tuto3", Art("Box_Tuto"));
		Assert.True(Shown("Tuto_Heart"));
		Tap("Tuto_Zone");
		Wait(1);
		Assert.Equal("GFX/Coeurs/tuto4", Art("Box_Tuto"));
		Assert.Equal("Anim_TutoHeart", Game.Find("Tuto_Heart").GetComponent<Animation>().lastPlayed);
		Tap("Tuto_Zone");
		Assert.False(Shown("Box_Tuto") || Shown("Tuto_Zone") || Shown("Tuto_Heart") || Shown("PF_MenuTuto"));
		// Closing the tutorial shows the first receptacle image and puts gameState and the time
		// scale back to play.
		Assert.Equal("GFX/Coeurs/recep1", Art("Recep_Counter"));
		Assert.Equal((1, GlobalGameData.timeScale), (GlobalGameData.gameState, Time.timeScale));
		Wait(0.5f);
		Assert.NotEqual(frozen.x, Game.Find("Hero").transform.position.x);
		// Half a second after closing, the hero has moved on in x and sits 12 lower in z than
		// while frozen.
		Assert.Equal(frozen.z - 12, Game.Find("Hero").transform.position.z);
	}

	[Fact]
	public void UnlockThresholdsHoldAtTheCarouselsEdges()
	{
		// Floor heroes unlock strictly below the record; elevator heroes only at perso 1.
		Title(("highscore", 4000), ("Lst_Plyr_ID", 25), ("perso26", 1));
		Tap("Button_PlayerSelect");
		Assert.Equal(Heroes + "heron24", Art("Player_HolderPrv"));
		Assert.Equal(Heroes + "hero23", Art("Player_Holder_Prv2"));
		Assert.Equal(Heroes + "hero26", Art("Player_HolderNxt"));
		Assert.Equal(Heroes + "heron27", Art("Player_Holder_Nxt2"));
		Tap("Plyr_Slct_Rght");
		Tap("Plyr_Slct_Rght");
		Assert.Equal("Unlock in Elevator", Text("Txt1"));
		Assert.True(Shown("Button_BuyPlyrSlct"));

		// The last hero is a neighbour of 34, and nothing lies past it.
		Title(("Lst_Plyr_ID", 34), ("perso34", 1), ("perso35", 1));
		Tap("Button_PlayerSelect");
		Assert.Equal(Heroes + "hero35", Art("Player_HolderNxt"));
		// Hero 35 is the last one: no second slot shows after it, and from 35 the right arrow is
		// hidden.
		Assert.Null(Art("Player_Holder_Nxt2"));
		Tap("Plyr_Slct_Rght");
		Assert.Equal("Tuco", Text("Txt1"));
		Assert.True(Shown("Button_StartPlyrSlct") && Shown("Plyr_Slct_Lft") && !Shown("Plyr_Slct_Rght"));
		Assert.Null(Art("Player_HolderNxt"));
	}

	[Fact]
	public void CharcountOnlyGrows()
	{
		Title(("charcount", 5));
		// A saved charcount of 5 already hides the badge.
		Assert.False(Shown("Tilt"));
		Tap("Button_PlayerSelect");
		Assert.Equal(5, Pref("charcount"));
		Tap("Exit_MenuPlayer");

		// Raising the hero count to 7 makes the next opening of the select store 7.
		GlobalGameData.countplayer = 7;
		Tap("Button_PlayerSelect");
		Assert.Equal(7, Pref("charcount"));
	}

	[Fact]
	public void TutorialIgnoresTapsWhileAStepRunsAndComesOnlyWithoutAReceptacle()
	{
		Title();
		ReachFloor25();
		Tap("Tuto_Zone");
		Tap("Tuto_Zone");
		// Three quick taps advance only as far as two spaced taps did earlier, since taps during a
		// running step are ignored.
		Tap("Tuto_Zone");
		Wait(1);
		Assert.Equal("GFX/Coeurs/tuto4", Art("Box_Tuto"));
		Tap("Tuto_Zone");
		Assert.False(Shown("Box_Tuto"));

		Title(("hearts", 1));
		ReachFloor25();
		Assert.False(Shown("Box_Tuto"));
		// With one receptacle saved, the tutorial never opens and play goes on at the game's time
		// scale.
		Assert.Equal((1, GlobalGameData.timeScale), (GlobalGameData.gameState, Time.timeScale));
	}
}
