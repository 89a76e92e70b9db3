/*
 * Drives the settings menu, credits, mute, restore and heart shop by taps, and checks texts,
 * sprite paths, prefs, volume and the log lines of the store. Each test starts from Title, or from
 * Shop, which also stores a receptacle count. How a store call ends is set by IAP.TestPays, by
 * GAME_NETWORK through Offline, and by IAP.androidPurchasedItems through Owned. A message opened
 * by restore or by an order locks the menu until MsgZone is tapped.
 */
using System;
using System.Linq;
using Player;
using Prime31;
using UnityEngine;
using Xunit;

/// <summary>Settings, credits, mute, restore purchases, the heart shop and the store's product list.</summary>
public class ShopTests : Play
{
	/// <summary>
	/// Store ids are this prefix plus a number, so Product + 11 ends in "heart11".
	/// </summary>
	const string Product = "com.eldeno.upperfloor.heart";

	/// <summary>
	/// Game.Find gives the first object with that tag, so this assumes such an object is live and
	/// has an Image with a sprite.
	/// </summary>
	static string SpriteOf(string tag) => Game.Find(tag).GetComponent<UnityEngine.UI.Image>().sprite.path;
	static int Logged(string start) => EngineHost.Log.Count(line => line.StartsWith(start));
	/// <summary>
	/// Restore reads this list, so an item added here before Button_Settings1 is tapped counts as
	/// bought.
	/// </summary>
	static void Owned(string id) => IAP.androidPurchasedItems.Add(new StorePurchase { productId = Product + id, purchaseState = PurchaseState.Purchased });

	static void AssertSettingsLabels()
	{
		Assert.Equal(new[] { "Restore", "Credits", "Mute", "Shop" }, new[] { Text("Txt1"), Text("Txt2"), Text("Txt3"), Text("Txt4") });
		Assert.True(Shown("Exit_Settings"));
	}

	/// <summary>The heart shop, opened from the title's settings with that many receptacles.</summary>
	static void Shop(int hearts)
	{
		Title(("hearts", hearts));
		Tap("Button_Settings");
		Tap("Button_Settings4");
	}

	/// <summary>
	/// The finally puts the network back even if act throws, so the later steps of a test run
	/// online again.
	/// </summary>
	static void Offline(Action act)
	{
		Environment.SetEnvironmentVariable("GAME_NETWORK", "offline");
		try { act(); } finally { Environment.SetEnvironmentVariable("GAME_NETWORK", null); }
	}

	[Fact]
	public void SettingsOpenFromTitleAndGameOverAndExitGoesBackToEach()
	{
		Title();
		Tap("Button_Settings");
		AssertSettingsLabels();
		Tap("Exit_Settings");
		Assert.True(Shown("Overlay_Title") && Shown("Button_Settings") && !Shown("Exit_Settings"));
		Assert.Equal("", Text("Txt1"));
		RunToGameOver("Hazards", 8);
		// Button_SettingsRetry opens the same menu from game over, and Exit_Settings returns to
		// game over.
		Tap("Button_SettingsRetry");
		AssertSettingsLabels();
		Assert.False(Shown("Button_Restart"));
		Tap("Exit_Settings");
		// The restart buttons are checked again only after a one-second wait.
		Wait(1);
		Assert.True(Shown("Button_Restart") && Shown("Button_SettingsRetry") && !Shown("Exit_Settings"));
	}

	[Fact]
	public void MuteSwitchesTheSoundButtonAndTheVolume()
	{
		Title();
		Tap("Button_Settings");
		Assert.Equal("GFX/bouton_sonon", SpriteOf("Button_Settings3"));
		Tap("Button_Settings3");
		Assert.Equal(("GFX/bouton_sonoff", 0f), (SpriteOf("Button_Settings3"), AudioListener.volume));
		Tap("Button_Settings3");
		Assert.Equal(("GFX/bouton_sonon", 1f), (SpriteOf("Button_Settings3"), AudioListener.volume));
	}

	[Fact]
	public void CreditsShowTheStaffAndExitBringsTheSettingsBack()
	{
		Title();
		Tap("Button_Settings");
		Tap("Button_Settings2");
		Assert.Equal("STUDIO-staff", Text("Txt1"));
		Assert.Contains("GAME Design", Text("Txt2"));
		Assert.True(Shown("Exit_Credits") && !Shown("Exit_Settings") && !Shown("Button_Settings1"));
		Tap("Exit_Credits");
		AssertSettingsLabels();
		Assert.True(Shown("Button_Settings1") && !Shown("Exit_Credits"));
	}

	[Fact]
	public void RestoreFailsWithNothingOwnedAndTheMessageUnlocksTheMenu()
	{
		Title();
		Tap("Button_Settings");
		Tap("Button_Settings1");
		Assert.Equal("Processing Restoration", Text("Txt1"));
		Wait(2.1f);
		Assert.Equal("Restoration Failed !", Text("Txt1"));
		Assert.True(Shown("MsgZone") && !Shown("Exit_Settings"));
		// While the failure message is shown, a Credits tap leaves Txt1 unchanged. Only after the
		// MsgZone tap does Credits open.
		Tap("Button_Settings2");
		Assert.Equal("Restoration Failed !", Text("Txt1"));
		Tap("MsgZone");
		AssertSettingsLabels();
		Assert.False(Shown("MsgZone"));
		Tap("Button_Settings2");
		Assert.Equal("STUDIO-staff", Text("Txt1"));
	}

	[Fact]
	public void RestoreGivesBackTheReceptaclesOfOwnedItems()
	{
		Title();
		Owned("11");
		Tap("Button_Settings");
		Tap("Button_Settings1");
		// With only the heart11 item owned, restore ends with 2 receptacles. Adding the heart1
		// item and restoring again gives 5, checked right after the tap with no wait.
		Wait(2.5f);
		Assert.Equal("Restoration Ended", Text("Txt1"));
		Assert.Equal(2, Pref("hearts"));
		Owned("1");
		Tap("MsgZone");
		Tap("Button_Settings1");
		Assert.Equal(5, Pref("hearts"));
	}

	[Fact]
	public void ShopWithoutReceptacleIsLockedForTwoAndAHalfSeconds()
	{
		Shop(0);
		Assert.Equal(("Reach floor 25 to unlock Shop", ""), (Text("Txt5"), Text("Txt1")));
		// With 0 receptacles the shop shows only the lock text, and Credits does nothing until 2.5
		// seconds have passed.
		Tap("Button_Settings2");
		Assert.Equal("", Text("Txt1"));
		Wait(2.5f);
		Assert.Equal("", Text("Txt5"));
		AssertSettingsLabels();
		Tap("Button_Settings2");
		Assert.Equal("STUDIO-staff", Text("Txt1"));
	}

	[Fact]
	public void ShopShowsPricesAndTheUnpaidStoreOrOfflineNetworkAnswersAnError()
	{
		Shop(2);
		Assert.Equal(("+1", "+3"), (Text("Txt2"), Text("Txt3")));
		Assert.Equal(("GFX/Coeurs/phcoeur2", "GFX/prix3"), (SpriteOf("Recep_Counter2"), SpriteOf("Button_AddHearts")));
		// With TestPays unset the order fails and a message replaces the exit button. The offline
		// order shows Network Error, and neither order changes hearts.
		Tap("Button_AddHeart");
		Assert.Equal("Order Failed", Text("Txt2"));
		Assert.True(Shown("MsgZone") && !Shown("Exit_Menu_Hearts"));
		Tap("MsgZone");
		Assert.True(!Shown("MsgZone") && Shown("Exit_Menu_Hearts"));
		Offline(() => Tap("Button_AddHeart"));
		Assert.Equal("Network Error", Text("Txt2"));
		Tap("MsgZone");
		Assert.Equal(2, Pref("hearts"));
		Tap("Exit_Menu_Hearts");
		AssertSettingsLabels();
		Assert.False(Shown("Recep_Counter2"));
	}

	[Fact]
	public void PaidOrdersAddOneReceptacleOrFillAllFive()
	{
		Shop(2);
		// With paid orders, one receptacle takes hearts and coeurs from 2 to 3 and drops the fill
		// price from +3 to +2. Filling then takes both to 5.
		IAP.TestPays = true;
		Tap("Button_AddHeart");
		Assert.Equal((3, 3, "+2", "GFX/Coeurs/phcoeur3"), (Pref("hearts"), Pref("coeurs"), Text("Txt3"), SpriteOf("Recep_Counter2")));
		Tap("Button_AddHearts");
		Assert.Equal((5, 5, "You bought all receptacles!", "GFX/Coeurs/recep5"), (Pref("hearts"), Pref("coeurs"), Text("Txt1"), SpriteOf("Recep_Counter2")));
	}

	[Fact]
	public void StoreProductsAreAskedAtStartAndAgainAfterThirtySecondsWithoutAnswer()
	{
		Title();
		Wait(30);
		Assert.Equal((8, 1), (iapPersistent.storeProducts.Count, Logged("requestProductData OK")));
		// An offline launch leaves the product list null, and 30 seconds online bring all 8
		// products.
		Offline(() => Title());
		Assert.Null(iapPersistent.storeProducts);
		Wait(30);
		Assert.Equal((8, 1), (iapPersistent.storeProducts.Count, Logged("requestProductData OK")));
	}

	[Fact]
	public void AnOrderLocksTheShopUntilItsMessageIsClosed()
	{
		Shop(2);
		// The first tap starts an order and locks the shop, so the next two taps log nothing until
		// MsgZone closes its message.
		Tap("Button_AddHeart");
		Tap("Button_AddHearts");
		Tap("Button_AddHeart");
		Assert.Equal(1, Logged("purchasing product"));
		Tap("MsgZone");
		Tap("Button_AddHearts");
		Assert.Equal(2, Logged("purchasing product"));
	}

	[Fact]
	public void TheOrderGoesToTheProductChosenFromTheReceptacleCount()
	{
		// With h receptacles, one heart orders Product + (10 + h) and fill orders Product + (5 -
		// h). For example, h = 2 gives heart12 and heart3. The assertion expects only this pass's
		// two log lines.
		for (int hearts = 1; hearts <= 4; hearts++) {
			Shop(hearts);
			Tap("Button_AddHeart");
			Tap("MsgZone");
			Tap("Button_AddHearts");
			// The product id is the third space-separated word of the log line.
			Assert.Equal(new[] { Product + (10 + hearts), Product + (5 - hearts) },
				EngineHost.Log.Where(line => line.StartsWith("purchasing product")).Select(line => line.Split(' ')[2]));
		}
	}

	[Fact]
	public void BuyingOneReceptacleStopsAtFive()
	{
		// Buying one receptacle at 4 reaches 5, shows the all-bought text with a line break, and
		// hides both buy buttons.
		Shop(4);
		IAP.TestPays = true;
		Tap("Button_AddHeart");
		Assert.Equal((5, 5, "You bought \n all receptacles!"), (Pref("hearts"), Pref("coeurs"), Text("Txt1")));
		Assert.True(!Shown("Button_AddHearts") && !Shown("Button_AddHeart") && Shown("Exit_Menu_Hearts"));
	}
}
