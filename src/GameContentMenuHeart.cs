/*
 * Drives the heart-receptacle purchase page. One entry point lays out the page's TextMesh labels
 * and price sprites. Two buy handlers spawn a purchase prefab, one exit handler tears the page
 * down, and a coroutine restores the menu after a timed message. Every method finds scene objects
 * by tag each time it runs, so it relies on objects tagged CanvasUpperfloor, Txt1 to Txt6 and
 * others being present. The methods share state through static fields on GlobalGameData and the
 * PlayerPrefs key "hearts". GlobalGameData.BuyHeart_interrupt acts as a lock: the entry point and
 * both buy handlers do nothing while it is 1, and MsgShop and the two retry layouts set it back to
 * 0.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

[System.Serializable]
public class GameContentMenuHeart : MonoBehaviour {
	public GlobalGameData globalGameData;

	/// <summary>
	/// Transform.position returns a copy of the Vector3 struct, so the axis is changed on a local
	/// copy and the whole vector is written back; assigning target.position.x directly does not
	/// compile in C#.
	/// </summary>
	private static void SetPositionX (Transform target, float value){
		Vector3 position = target.position;
		position.x = value;
		target.position = position;
	}

	/// <summary>
	/// Works in world space, so a parented label ends at the given world Y whatever its parent's
	/// position is.
	/// </summary>
	private static void SetPositionY (Transform target, float value){
		Vector3 position = target.position;
		position.y = value;
		target.position = position;
	}

	/// <summary>
	/// Same copy-modify-write pattern; the loops below call this once per unit step.
	/// </summary>
	private static void SetPositionZ (Transform target, float value){
		Vector3 position = target.position;
		position.z = value;
		target.position = position;
	}

	/// <summary>
	/// Entry point for the heart page. It reads the stored receptacle count; PlayerPrefs.GetInt
	/// returns 0 when "hearts" was never saved. Only while BuyHeart_interrupt is 0, it runs at most
	/// one of four blocks, chosen by MainorRetry, interrupt, Menu and shop_interrupt. Those
	/// conditions exclude one another, so a single call never both shows the locked-shop message
	/// and lays out the purchase page.
	/// </summary>
	public virtual void Menu_HeartButton (){
		int current_Heart;
		current_Heart = PlayerPrefs.GetInt ("hearts");
		Debug.Log (current_Heart);

		GameObject txt_msg;
		GameObject txt_desc;
		GameObject txt_add;
		GameObject txt_full;
		
		// The tags map to roles: Txt5 carries messages, Txt1 the description, Txt2 the "+1" label
		// and Txt3 the "+X" or price label. FindGameObjectWithTag returns null when no active
		// object has the tag, and the later GetComponent calls would then throw.
		txt_msg = GameObject.FindGameObjectWithTag("Txt5");
		txt_desc = GameObject.FindGameObjectWithTag("Txt1");
		txt_add = GameObject.FindGameObjectWithTag("Txt2");
		txt_full =  GameObject.FindGameObjectWithTag("Txt3");

		// While a message or an order is pending, the lock is 1 and the press is ignored entirely.
		if (GlobalGameData.BuyHeart_interrupt == 0){
			GameObject titleScreen;
			titleScreen = GameObject.FindGameObjectWithTag("CanvasUpperfloor");
			
			//Call Shop Menu
			if (GlobalGameData.MainorRetry == 0 &&  GlobalGameData.Menu == 4 && GlobalGameData.shop_interrupt == 0) {
				// Shop still locked (shop_interrupt 0) from the main menu: show the order-process
				// overlay with a centred message, then take the lock and let MsgShop clear
				// everything after 2.5 seconds.
				titleScreen.GetComponent<titleScreen>().displayOrderProcess();
				GameObject money_msg;
				money_msg = txt_msg;
				txt_msg.GetComponent<TextMesh>().text = "Reach floor 25 to unlock Shop";
				txt_msg.GetComponent<TextMesh>().characterSize = 0.19f;
				
				// Centres the message on the camera's current Y, so it appears in view wherever
				// the camera has scrolled to.
				SetPositionY(money_msg.transform, Camera.main.transform.position.y);
				SetPositionX(money_msg.transform, 0);
				
				// Txt1 and Txt2 are blanked while the message shows; MsgShop refills them
				// afterwards.
				GameObject.FindGameObjectWithTag("Txt1").GetComponent<TextMesh>().text = string.Empty;
				GameObject.FindGameObjectWithTag("Txt2").GetComponent<TextMesh>().text = string.Empty;
				
				GlobalGameData.BuyHeart_interrupt = 1;  //interrupt à 1
				// The coroutine runs on this component, so it stops if this object is destroyed or
				// deactivated before the 2.5 seconds pass, and the lock then stays at 1.
				StartCoroutine(MsgShop());
			}
			//From Menu Retry/Pub2
			else if(GlobalGameData.MainorRetry == 1 && GlobalGameData.interrupt == 1) {
					// Same locked-shop message on the retry path. Unlike the main-menu branch,
					// this one also sets the label's scale to 0.4.
					if(GlobalGameData.Menu == 4 && GlobalGameData.shop_interrupt == 0){
							titleScreen.GetComponent<titleScreen>().displayOrderProcess();
						    txt_msg.GetComponent<TextMesh>().text = "Reach floor 25 to unlock Shop";
							txt_msg.GetComponent<TextMesh>().characterSize = 0.19f;
							
							GameObject money_msg1;
							money_msg1 = txt_msg;
							
							SetPositionY(money_msg1.transform, Camera.main.transform.position.y);
							SetPositionX(money_msg1.transform, 0);
							money_msg1.transform.localScale = new Vector3(0.4f, 0.4f, 1.0f);
							
							GameObject.FindGameObjectWithTag("Txt1").GetComponent<TextMesh>().text = string.Empty;
							GameObject.FindGameObjectWithTag("Txt2").GetComponent<TextMesh>().text = string.Empty;
							
							GlobalGameData.BuyHeart_interrupt = 1;  //interrupt à 1
							StartCoroutine(MsgShop());
					}
			}

			//Shop Menu HUD
			if (GlobalGameData.MainorRetry == 0 &&  GlobalGameData.Menu == 4 && GlobalGameData.shop_interrupt == 1) {
				// Shop unlocked from the main menu: clear Txt4 to Txt6, swap the settings HUD for
				// the purchase widgets and lay out the page. This branch leaves BuyHeart_interrupt
				// at 0, so the buy buttons stay usable.
				GameObject.FindGameObjectWithTag("Txt4").GetComponent<TextMesh>().text = string.Empty;
				GameObject.FindGameObjectWithTag("Txt5").GetComponent<TextMesh>().text = string.Empty;
				GameObject.FindGameObjectWithTag("Txt6").GetComponent<TextMesh>().text = string.Empty;

				titleScreen = GameObject.FindGameObjectWithTag("CanvasUpperfloor");
				titleScreen.GetComponent<titleScreen>().hideHeartsHUD();
				titleScreen.GetComponent<titleScreen>().hideSettings();
				titleScreen.GetComponent<titleScreen>().hideSettingsExit();
				titleScreen.GetComponent<titleScreen>().displayBuy_Hearts();
				titleScreen.GetComponent<titleScreen>().displayHeart_Prices();
				titleScreen.GetComponent<titleScreen>().displayBuy_ExitButton();
				
				//tag character position 
				GameObject hero;
				hero = null;
				// Moves the hero one unit toward positive z only when its z is exactly -9 (it
				// becomes -8). Any other depth is left alone, so repeated calls do not keep
				// pushing it.
				hero = GameObject.FindGameObjectWithTag("Hero");
				if(hero.transform.position.z == - 9){
					SetPositionZ(hero.transform, hero.transform.position.z + 1);
				}

				//Description
				txt_desc.GetComponent<TextMesh>().text = "Receptacles are permanent and \n reloaded at each new game";
				txt_desc.GetComponent<TextMesh>().characterSize = 0.18f;
				GameObject txt_desc_shop;
				txt_desc_shop = txt_desc;
				SetPositionX(txt_desc_shop.transform, 0);
				SetPositionY(txt_desc_shop.transform, Camera.main.transform.position.y + 11.5f);
				txt_desc_shop.transform.localScale = new Vector3(0.4f, 0.4f, 1.0f);

		    	txt_desc_shop.GetComponent<TextMesh>().offsetZ = 0;
				// Steps z down by one until it is at most 2, keeping the fractional part. A label
				// at z 7.5 goes 6.5, 5.5 and so on to 1.5; a label already at or below 2 is not
				// moved.
				while ( txt_desc_shop.GetComponent<TextMesh>().transform.position.z > 2  ) {
					SetPositionZ(txt_desc_shop.transform, txt_desc_shop.transform.position.z - 1); 
				}

				//+1
				txt_add.GetComponent<TextMesh>().text = "+1";
				txt_add.GetComponent<TextMesh>().characterSize = 0.22f;
				
				GameObject txt_add_shop;
				txt_add_shop = txt_add;
				//x
				SetPositionX(txt_add_shop.transform, 0.55f);
				SetPositionY(txt_add_shop.transform, Camera.main.transform.position.y - 7);
				txt_add_shop.transform.localScale = new Vector3(0.6f, 0.6f, 1.0f);

				txt_add_shop.GetComponent<TextMesh>().offsetZ = 0;
				while ( txt_add_shop.GetComponent<TextMesh>().transform.position.z > 2  ) {
					SetPositionZ(txt_add_shop.transform, txt_add_shop.transform.position.z - 1); 
				}

				//+X
				txt_full.GetComponent<TextMesh>().text = "+X";
				txt_full.GetComponent<TextMesh>().characterSize = 0.22f;
				
				GameObject txt_full_shop;
				txt_full_shop = txt_full;
				//x
				SetPositionX(txt_full_shop.transform, 0.55f);
				SetPositionY(txt_full_shop.transform, Camera.main.transform.position.y - 19);
				txt_full_shop.transform.localScale = new Vector3(0.6f, 0.6f, 1.0f);

				txt_full_shop.GetComponent<TextMesh>().offsetZ = 0;
				while ( txt_full_shop.GetComponent<TextMesh>().transform.position.z > 2  ) {
					SetPositionZ(txt_full_shop.transform, txt_full_shop.transform.position.z - 1); 
				}

				//recep icon
				Sprite imag = null;
				Texture ThumbnailTexture = null;
				GameObject btn_buy_recep = null;
				int recep_price;
				recep_price = 0;
				GameObject icon_power_buy = null;

				// Fewer than five receptacles: show the counter art for the current count and the
				// price for the rest. For example, hearts 2 loads GFX/Coeurs/phcoeur2, recep_price
				// becomes 3, the label reads "+3" and GFX/prix3 becomes the button sprite. A
				// missing key reads as 0, which gives phcoeur0 and price 5.
				if (current_Heart < 5){
					btn_buy_recep = GameObject.FindGameObjectWithTag("Recep_Counter2");

					icon_power_buy = GameObject.FindGameObjectWithTag("Button_AddHearts");
					imag = new Sprite();
					ThumbnailTexture = (Texture)Resources.Load("GFX/Coeurs/phcoeur" + current_Heart);
					// Sprite.Create cuts a 512 by 111 rectangle from the texture's bottom-left
					// corner with a centred pivot. The "as Texture2D" cast yields null if the
					// loaded resource is missing or is not a 2D texture.
					imag = Sprite.Create(ThumbnailTexture as Texture2D, new Rect(0.0f, 0.0f, 512.0f, 111.0f), new Vector2(0.5f, 0.5f));
					btn_buy_recep.GetComponent<Image>().sprite = imag;

					recep_price = 5 - current_Heart;
					//Add price
					txt_full.GetComponent<TextMesh>().text = "+" + recep_price;
					imag = new Sprite();
					ThumbnailTexture = (Texture)Resources.Load("GFX/prix" + recep_price);
					// Price art uses a smaller 123 by 60 rectangle of its texture.
					imag = Sprite.Create(ThumbnailTexture as Texture2D, new Rect(0.0f, 0.0f, 123.0f, 60.0f), new Vector2(0.5f, 0.5f));
					icon_power_buy.GetComponent<Image>().sprite = imag;
				}else{
					// Five or more receptacles: hide the price buttons, show the full recep5 art
					// and replace the description with the completion message.
					titleScreen.GetComponent<titleScreen>().hideHeart_Prices();

					btn_buy_recep = GameObject.FindGameObjectWithTag("Recep_Counter2");
					imag = new Sprite();
					ThumbnailTexture = (Texture)Resources.Load("GFX/Coeurs/recep5");
					imag = Sprite.Create(ThumbnailTexture as Texture2D, new Rect(0.0f, 0.0f, 512.0f, 111.0f), new Vector2(0.5f, 0.5f));
					btn_buy_recep.GetComponent<Image>().sprite = imag;
				
					//full description
					txt_desc.GetComponent<TextMesh>().text = "You bought all receptacles!";
					txt_desc.GetComponent<TextMesh>().characterSize = 0.2f;
					GameObject txt_full_txt;
					txt_full_txt = txt_desc;
					SetPositionX(txt_full_txt.transform, 0);
					// The completion text sits 10.3 above the camera's centre, a little lower than
					// the regular description at 11.5.
					SetPositionY(txt_full_txt.transform, Camera.main.transform.position.y + 10.3f); 
					txt_full_txt.transform.localScale = new Vector3(0.4f, 0.4f, 1.0f);

					txt_full_txt.GetComponent<TextMesh>().offsetZ = 0;
					// Z is set to 0 and then to -18, so the completion text ends at z -18 instead
					// of the at-most-2 depth the other labels get.
					SetPositionZ(txt_full_txt.transform, 0);
					SetPositionZ(txt_full_txt.transform, -18);

					//erase text
					GameObject.FindGameObjectWithTag("Txt2").GetComponent<TextMesh>().text = string.Empty;
					GameObject.FindGameObjectWithTag("Txt3").GetComponent<TextMesh>().text = string.Empty;
				}
			}

			//From Menu Retry
			if (GlobalGameData.MainorRetry == 1 && GlobalGameData.interrupt== 1 && GlobalGameData.Menu != 4) {
				// Retry path outside the shop: releases the lock and sets Menu to 8, RetryorMenu
				// to 1 and IconPlayTest to 1. It then hides the retry menu, the retry box, both
				// CanvasPub canvases, CadeauBox and BoxPerso before showing the purchase widgets.
				GlobalGameData.BuyHeart_interrupt = 0;

				GlobalGameData.Menu = 8;
				GlobalGameData.RetryorMenu = 1;
				GlobalGameData.IconPlayTest = 1;

				GameObject.FindGameObjectWithTag("Txt4").GetComponent<TextMesh>().text = string.Empty;
				GameObject.FindGameObjectWithTag("Txt5").GetComponent<TextMesh>().text = string.Empty;
				GameObject.FindGameObjectWithTag("Txt6").GetComponent<TextMesh>().text = string.Empty;
			
				titleScreen = GameObject.FindGameObjectWithTag("CanvasUpperfloor");
				titleScreen.GetComponent<titleScreen>().hideHeartsHUD();
				titleScreen.GetComponent<titleScreen>().hideMenuRetry();
				titleScreen.GetComponent<titleScreen>().hideRetryBox();
				GlobalGameData.IconPlayTest = 1;
								
				titleScreen.GetComponent<titleScreen>().hideCanvasPub();
				titleScreen.GetComponent<titleScreen>().hideCanvasPub2();
				titleScreen.GetComponent<titleScreen>().hideCadeauBox();
				titleScreen.GetComponent<titleScreen>().hideBoxPerso();
				
				titleScreen.GetComponent<titleScreen>().displayBuy_Hearts();
				titleScreen.GetComponent<titleScreen>().displayHeart_Prices();
				titleScreen.GetComponent<titleScreen>().displayBuy_ExitButton();

				//Description
				txt_desc.GetComponent<TextMesh>().text = "Receptacles are permanent and \n reloaded at each new game";
				txt_desc.GetComponent<TextMesh>().characterSize = 0.18f;
				GameObject txt1;
				txt1 = txt_desc;
				SetPositionX(txt1.transform, 0);
				SetPositionY(txt1.transform, Camera.main.transform.position.y + 11.5f);
				txt1.transform.localScale = new Vector3(0.4f, 0.4f, 1.0f);

		    	txt1.GetComponent<TextMesh>().offsetZ = 0;
				while ( txt1.GetComponent<TextMesh>().transform.position.z > 2  ) {
					SetPositionZ(txt1.transform, txt1.transform.position.z - 1); 
				}

				//+1
				txt_add.GetComponent<TextMesh>().text = "+1";
				txt_add.GetComponent<TextMesh>().characterSize = 0.22f;
				
				GameObject txt2;
				txt2 = txt_add;
				//x
				SetPositionX(txt2.transform, 0.55f);
				SetPositionY(txt2.transform, Camera.main.transform.position.y - 7);
				txt2.transform.localScale = new Vector3(0.6f, 0.6f, 1.0f);

				txt2.GetComponent<TextMesh>().offsetZ = 0;
				while ( txt2.GetComponent<TextMesh>().transform.position.z > 2  ) {
					SetPositionZ(txt2.transform, txt2.transform.position.z - 1); 
				}

				//+X
				txt_full.GetComponent<TextMesh>().text = "+X";
				txt_full.GetComponent<TextMesh>().characterSize = 0.22f;
				
				GameObject txt3;
				txt3 = txt_full;
				//x
				SetPositionX(txt3.transform, 0.55f);
				SetPositionY(txt3.transform, Camera.main.transform.position.y - 19);
				txt3.transform.localScale = new Vector3(0.6f, 0.6f, 1.0f);

				txt3.GetComponent<TextMesh>().offsetZ = 0;
				while ( txt3.GetComponent<TextMesh>().transform.position.z > 2  ) {
					SetPositionZ(txt3.transform, txt3.transform.position.z - 1); 
				}

				//recep icon
				Sprite imag_2 = null;
				Texture ThumbnailTexture_2 = null;
				GameObject btn_buy_recep;
				int recep_price;
				// Same price rule, price = 5 - hearts. For example, hearts 4 gives the label "+1"
				// and the sprite GFX/prix1.
				if (current_Heart < 5){
					btn_buy_recep = GameObject.FindGameObjectWithTag("Recep_Counter2");
					GameObject btn_buy_bf_b_2 = GameObject.FindGameObjectWithTag("Button_AddHearts");
					imag_2 = new Sprite();
					ThumbnailTexture_2 = (Texture)Resources.Load("GFX/Coeurs/phcoeur" + current_Heart);
					imag_2 = Sprite.Create(ThumbnailTexture_2 as Texture2D, new Rect(0.0f, 0.0f, 512.0f, 111.0f), new Vector2(0.5f, 0.5f));
					btn_buy_recep.GetComponent<Image>().sprite = imag_2;

					recep_price = 5 - current_Heart;
					txt_full.GetComponent<TextMesh>().text = "+" + recep_price;
					imag_2 = new Sprite();
					ThumbnailTexture_2 = (Texture)Resources.Load("GFX/prix" + recep_price);
					imag_2 = Sprite.Create(ThumbnailTexture_2 as Texture2D, new Rect(0.0f, 0.0f, 123.0f, 60.0f), new Vector2(0.5f, 0.5f));
					btn_buy_bf_b_2.GetComponent<Image>().sprite = imag_2;
				}else{
					// At five or more, the same completion layout as the main-menu branch, ending
					// at z -18.
					titleScreen.GetComponent<titleScreen>().hideHeart_Prices();

					btn_buy_recep = GameObject.FindGameObjectWithTag("Recep_Counter2");
					imag_2 = new Sprite();
					ThumbnailTexture_2 = (Texture)Resources.Load("GFX/Coeurs/recep5");
					imag_2 = Sprite.Create(ThumbnailTexture_2 as Texture2D, new Rect(0.0f, 0.0f, 512.0f, 111.0f), new Vector2(0.5f, 0.5f));
					btn_buy_recep.GetComponent<Image>().sprite = imag_2;
				
					//full description
					txt_desc.GetComponent<TextMesh>().text = "You bought all receptacles!";
					txt_desc.GetComponent<TextMesh>().characterSize = 0.2f;
					GameObject txt1_2;
					txt1_2 = txt_desc;
					SetPositionX(txt1_2.transform, 0);
					SetPositionY(txt1_2.transform, Camera.main.transform.position.y + 10.3f); 
					txt1_2.transform.localScale = new Vector3(0.4f, 0.4f, 1.0f);

					txt1_2.GetComponent<TextMesh>().offsetZ = 0;
					SetPositionZ(txt1_2.transform, 0);
					SetPositionZ(txt1_2.transform, -18);

					//erase text
					GameObject.FindGameObjectWithTag("Txt2").GetComponent<TextMesh>().text = string.Empty;
					GameObject.FindGameObjectWithTag("Txt3").GetComponent<TextMesh>().text = string.Empty;
				}

			}
			//Shop From Menu Retry
			if (GlobalGameData.MainorRetry == 1 && GlobalGameData.interrupt== 1 && GlobalGameData.Menu == 4 && GlobalGameData.shop_interrupt == 1) {
				// Shop opened from the retry path: releases the lock and sets RetryorMenu and
				// IconPlayTest. Menu stays at 4 here, while the non-shop retry branch changes it
				// to 8.
				GlobalGameData.BuyHeart_interrupt = 0;

				GlobalGameData.RetryorMenu = 1;
				GlobalGameData.IconPlayTest = 1;

				GameObject.FindGameObjectWithTag("Txt4").GetComponent<TextMesh>().text = string.Empty;
				GameObject.FindGameObjectWithTag("Txt5").GetComponent<TextMesh>().text = string.Empty;
				GameObject.FindGameObjectWithTag("Txt6").GetComponent<TextMesh>().text = string.Empty;
			
				titleScreen = GameObject.FindGameObjectWithTag("CanvasUpperfloor");
				// Hides the settings widgets, as the main-menu shop branch does, rather than the
				// retry screens.
				titleScreen.GetComponent<titleScreen>().hideHeartsHUD();
				titleScreen.GetComponent<titleScreen>().hideSettings();
				titleScreen.GetComponent<titleScreen>().hideSettingsExit();
				
				titleScreen.GetComponent<titleScreen>().displayBuy_Hearts();
				titleScreen.GetComponent<titleScreen>().displayHeart_Prices();
				titleScreen.GetComponent<titleScreen>().displayBuy_ExitButton();

				//Description
				txt_desc.GetComponent<TextMesh>().text = "Receptacles are permanent and \n reloaded at each new game";
				txt_desc.GetComponent<TextMesh>().characterSize = 0.18f;
				GameObject txt_desc_shop_2;
				txt_desc_shop_2 = txt_desc;
				SetPositionX(txt_desc_shop_2.transform, 0);
				SetPositionY(txt_desc_shop_2.transform, Camera.main.transform.position.y + 11.5f);
				txt_desc_shop_2.transform.localScale = new Vector3(0.4f, 0.4f, 1.0f);

		    	txt_desc_shop_2.GetComponent<TextMesh>().offsetZ = 0;
				while ( txt_desc_shop_2.GetComponent<TextMesh>().transform.position.z > 2  ) {
					SetPositionZ(txt_desc_shop_2.transform, txt_desc_shop_2.transform.position.z - 1); 
				}

				//+1
				txt_add.GetComponent<TextMesh>().text = "+1";
				txt_add.GetComponent<TextMesh>().characterSize = 0.22f;
				
				GameObject txt_add_shop_2;
				txt_add_shop_2 = txt_add;
				//x
				SetPositionX(txt_add_shop_2.transform, 0.55f);
				SetPositionY(txt_add_shop_2.transform, Camera.main.transform.position.y - 7);
				txt_add_shop_2.transform.localScale = new Vector3(0.6f, 0.6f, 1.0f);

				txt_add_shop_2.GetComponent<TextMesh>().offsetZ = 0;
				while ( txt_add_shop_2.GetComponent<TextMesh>().transform.position.z > 2  ) {
					SetPositionZ(txt_add_shop_2.transform, txt_add_shop_2.transform.position.z - 1); 
				}

				//+X
				txt_full.GetComponent<TextMesh>().text = "+X";
				txt_full.GetComponent<TextMesh>().characterSize = 0.22f;
				
				GameObject txt_full_shop_2;
				txt_full_shop_2 = txt_full;
				//x
				SetPositionX(txt_full_shop_2.transform, 0.55f);
				SetPositionY(txt_full_shop_2.transform, Camera.main.transform.position.y - 19);
				txt_full_shop_2.transform.localScale = new Vector3(0.6f, 0.6f, 1.0f);

				txt_full_shop_2.GetComponent<TextMesh>().offsetZ = 0;
				while ( txt_full_shop_2.GetComponent<TextMesh>().transform.position.z > 2  ) {
					SetPositionZ(txt_full_shop_2.transform, txt_full_shop_2.transform.position.z - 1); 
				}

				//recep icon
				Sprite imag_3 = null;
				Texture ThumbnailTexture_3 = null;
				GameObject btn_buy_recep_3;
				int recep_price_3;
				// For example, hearts 0 gives recep_price 5, the label "+5" and the sprite
				// GFX/prix5.
				if (current_Heart < 5){
					btn_buy_recep_3 = GameObject.FindGameObjectWithTag("Recep_Counter2");

					GameObject btn_buy_bf_b_3 = GameObject.FindGameObjectWithTag("Button_AddHearts");
					imag_3 = new Sprite();
					ThumbnailTexture_3 = (Texture)Resources.Load("GFX/Coeurs/phcoeur" + current_Heart);
					imag_3 = Sprite.Create(ThumbnailTexture_3 as Texture2D, new Rect(0.0f, 0.0f, 512.0f, 111.0f), new Vector2(0.5f, 0.5f));
					btn_buy_recep_3.GetComponent<Image>().sprite = imag_3;

					recep_price_3 = 5 - current_Heart;
					//Add price
					txt_full.GetComponent<TextMesh>().text = "+" + recep_price_3;
					imag_3 = new Sprite();
					ThumbnailTexture_3 = (Texture)Resources.Load("GFX/prix" + recep_price_3);
					imag_3 = Sprite.Create(ThumbnailTexture_3 as Texture2D, new Rect(0.0f, 0.0f, 123.0f, 60.0f), new Vector2(0.5f, 0.5f));
					btn_buy_bf_b_3.GetComponent<Image>().sprite = imag_3;
				}else{
					titleScreen.GetComponent<titleScreen>().hideHeart_Prices();
					
					btn_buy_recep_3 = GameObject.FindGameObjectWithTag("Recep_Counter2");
					imag_3 = new Sprite();
					ThumbnailTexture_3 = (Texture)Resources.Load("GFX/Coeurs/recep5");
					imag_3 = Sprite.Create(ThumbnailTexture_3 as Texture2D, new Rect(0.0f, 0.0f, 512.0f, 111.0f), new Vector2(0.5f, 0.5f));
					btn_buy_recep_3.GetComponent<Image>().sprite = imag_3;
				
					//full description
					txt_desc.GetComponent<TextMesh>().text = "You bought all receptacles!";
					txt_desc.GetComponent<TextMesh>().characterSize = 0.2f;
					GameObject txt_full_txt_3;
					txt_full_txt_3 = txt_desc;
					SetPositionX(txt_full_txt_3.transform, 0);
					SetPositionY(txt_full_txt_3.transform, Camera.main.transform.position.y + 10.3f); 
					txt_full_txt_3.transform.localScale = new Vector3(0.4f, 0.4f, 1.0f);

					txt_full_txt_3.GetComponent<TextMesh>().offsetZ = 0;
					SetPositionZ(txt_full_txt_3.transform, 0);
					SetPositionZ(txt_full_txt_3.transform, -18);

					//erase text
					GameObject.FindGameObjectWithTag("Txt2").GetComponent<TextMesh>().text = string.Empty;
					GameObject.FindGameObjectWithTag("Txt3").GetComponent<TextMesh>().text = string.Empty;
				}
			}
			
		}
	}

	/// <summary>
	/// Closes the heart page. It hides the purchase widgets and blanks all six Txt labels, then
	/// returns to the settings menu or the retry flow depending on MainorRetry. Last, it destroys
	/// the object tagged PF_MenuHeart.
	/// </summary>
	public virtual void exitMenu_HeartButton (){
		GameObject titleScreen_r;
		titleScreen_r = GameObject.FindGameObjectWithTag("CanvasUpperfloor");
		titleScreen_r.GetComponent<titleScreen>().hideBuy_Hearts();
		titleScreen_r.GetComponent<titleScreen>().hideHeart_Prices();
		titleScreen_r.GetComponent<titleScreen>().hideBuy_ExitButton();

		//Reset Text
		GameObject.FindGameObjectWithTag("Txt1").GetComponent<TextMesh>().text = string.Empty;
		GameObject.FindGameObjectWithTag("Txt2").GetComponent<TextMesh>().text = string.Empty;
		GameObject.FindGameObjectWithTag("Txt3").GetComponent<TextMesh>().text = string.Empty;
		GameObject.FindGameObjectWithTag("Txt4").GetComponent<TextMesh>().text = string.Empty;
		GameObject.FindGameObjectWithTag("Txt5").GetComponent<TextMesh>().text = string.Empty;
		GameObject.FindGameObjectWithTag("Txt6").GetComponent<TextMesh>().text = string.Empty;
		
		if (GlobalGameData.MainorRetry == 0){
			//Launch Menu
			Camera.main.BroadcastMessage("onSettingsButtonClick");

		}else{
			//Launch MenuRetry
			GlobalGameData.IconPlayTest = 0;

			// Outside the shop, rebuild the hearts HUD and restart the game-over screen. From the
			// shop (Menu 4), fall back to the settings callback instead.
			if(GlobalGameData.Menu != 4){
				
				GlobalGameData.Menu = 3;
				Camera.main.BroadcastMessage("PlaysoundOut");
					titleScreen_r.GetComponent<titleScreen>().displayHeartsHUD();
					Sprite imag_noheart6 = null;
					Texture ThumbnailTexture_noheart6 = null;
					int Heart_Bank;
					// Two different keys are read here: "coeurs" picks the heart counter art and
					// "hearts" picks the receptacle art. For example, coeurs 3 and hearts 5 load
					// GFX/Coeurs/coeur3 and GFX/Coeurs/recep5.
					Heart_Bank = PlayerPrefs.GetInt("coeurs");

					int Receptacle_Bank;
					Receptacle_Bank = PlayerPrefs.GetInt("hearts");

					imag_noheart6 = new Sprite();
					ThumbnailTexture_noheart6 = (Texture)Resources.Load("GFX/Coeurs/recep" + Receptacle_Bank);
					imag_noheart6 = Sprite.Create(ThumbnailTexture_noheart6 as Texture2D, new Rect(0.0f, 0.0f, 512.0f, 111.0f), new Vector2(0.5f, 0.5f));
					GameObject recep_img_noheart6 = GameObject.FindGameObjectWithTag("Recep_Counter");
					recep_img_noheart6.GetComponent<Image>().sprite = imag_noheart6;

					imag_noheart6 = new Sprite();
					ThumbnailTexture_noheart6 = (Texture)Resources.Load("GFX/Coeurs/coeur" + Heart_Bank);
					imag_noheart6 = Sprite.Create(ThumbnailTexture_noheart6 as Texture2D, new Rect(0.0f, 0.0f, 512.0f, 111.0f), new Vector2(0.5f, 0.5f));
					GameObject heart_img_noheart6 = GameObject.FindGameObjectWithTag("Heart_Counter");
					heart_img_noheart6.GetComponent<Image>().sprite = imag_noheart6;
					
					
					GameObject pf_menu_retry;
					pf_menu_retry = null;
					pf_menu_retry = GameObject.FindGameObjectWithTag("PF_MenuGameOver");
					// The coroutine is started through the GameContentGameOver component, so it
					// belongs to that object and keeps running after this page is destroyed below.
					pf_menu_retry.GetComponent<GameContentGameOver>().StartCoroutine(pf_menu_retry.GetComponent<GameContentGameOver>().GameOver());
				
			}else{
				 //account Shop
				Camera.main.BroadcastMessage("onSettingsButtonClick");
			}
			
		}

		//remove heart page
		Destroy(GameObject.FindGameObjectWithTag("PF_MenuHeart"));
	}

	//Buy Heart
	public virtual void buyHeartButton (){
		// Single-receptacle purchase. With the lock free, it makes sure a PF_MenuCallBack object
		// exists under CanvasUpperfloor and spawns the PF_Connect prefab for the current count (1
		// to 4 give PF_Connect1 to PF_Connect4). It then takes the lock and shows "Order
		// Processing".
		int current_buy_heart;
		current_buy_heart = PlayerPrefs.GetInt("hearts");

		GameObject txt_current_heart;
		txt_current_heart = GameObject.FindGameObjectWithTag("Txt2");
		GameObject titleScreen;
		titleScreen = GameObject.FindGameObjectWithTag("CanvasUpperfloor");
		
		if (GlobalGameData.BuyHeart_interrupt == 0){
			
			GameObject pf_menu_callback = null;
			GameObject posPrefab_menu_callback = null;
			
			// Find-or-create: the prefab is instantiated only when no tagged instance exists. It
			// is then found again by tag, because the value Instantiate returns is discarded.
			// Setting transform.parent keeps the object's world position.
			pf_menu_callback = GameObject.FindGameObjectWithTag("PF_MenuCallBack");
			if (pf_menu_callback  == null){
				pf_menu_callback = (GameObject)Resources.Load("Prefab/PF_MenuCallBack");
				Instantiate(pf_menu_callback, new Vector3(0,  0, 7), Quaternion.Euler(0,0,0));
			}
			posPrefab_menu_callback = GameObject.FindGameObjectWithTag("PF_MenuCallBack");
			posPrefab_menu_callback.transform.parent = titleScreen.transform;
					
			//4
			if(current_buy_heart == 4){
				GlobalGameData.PF_Connectnbr = 4;
				GameObject pf_heart_4 = null;
				pf_heart_4 = GameObject.FindGameObjectWithTag("PF_Connect4");
				// If an object tagged PF_Connect4 already exists, that scene object is cloned
				// instead of the prefab being loaded, so each press adds another instance.
				if (pf_heart_4  == null){
					pf_heart_4 = (GameObject)Resources.Load("Prefab/PF_Connect" + GlobalGameData.PF_Connectnbr);
				}
				Instantiate(pf_heart_4, new Vector3(0,  0, 7), Quaternion.Euler(0,0,0));
			}
			
			//3
			if(current_buy_heart == 3){
				GlobalGameData.PF_Connectnbr = 3;
				GameObject pf_heart_3 = null;
				pf_heart_3 = GameObject.FindGameObjectWithTag("PF_Connect3");
				if (pf_heart_3  == null){
					pf_heart_3 = (GameObject)Resources.Load("Prefab/PF_Connect" + GlobalGameData.PF_Connectnbr);
				}
				Instantiate(pf_heart_3, new Vector3(0,  0, 7), Quaternion.Euler(0,0,0));
			}
			
			//2
			if(current_buy_heart == 2){
				GlobalGameData.PF_Connectnbr = 2;
				GameObject pf_heart_2 = null;
				pf_heart_2 = GameObject.FindGameObjectWithTag("PF_Connect2");
				if (pf_heart_2  == null){
					pf_heart_2 = (GameObject)Resources.Load("Prefab/PF_Connect" + GlobalGameData.PF_Connectnbr);
				}
				Instantiate(pf_heart_2, new Vector3(0,  0, 7), Quaternion.Euler(0,0,0));
			}
			
			//1
			if(current_buy_heart == 1){
				GlobalGameData.PF_Connectnbr = 1;
				GameObject pf_heart_1 = null;
				pf_heart_1 = GameObject.FindGameObjectWithTag("PF_Connect1");
				
				
				if (pf_heart_1  == null){
					pf_heart_1 = (GameObject)Resources.Load("Prefab/PF_Connect" + GlobalGameData.PF_Connectnbr);

				}
				Instantiate(pf_heart_1, new Vector3(0,  0, 7), Quaternion.Euler(0,0,0));
			}

			titleScreen.GetComponent<titleScreen>().hideBuy_ExitButton();
			titleScreen.GetComponent<titleScreen>().displayOrderProcess();
			txt_current_heart.GetComponent<TextMesh>().text = "Order Processing";

			//Reset initial Y position 
			SetPositionY(txt_current_heart.transform, Camera.main.transform.position.y);
			GlobalGameData.BuyHeart_interrupt = 1;  //interrupt à 1
		}
	}

	//Buy Hearts
	public virtual void buyHeartsButton (){
		// Fill-up purchase. It follows the same flow as buyHeartButton, but counts 1 to 4 map to
		// PF_Connect11 to PF_Connect14 (10 plus the count). Here the lock is taken before the
		// order overlay is shown rather than after.
		int current_buy_hearts;
		current_buy_hearts = PlayerPrefs.GetInt("hearts");

		GameObject txt_current_hearts;
		txt_current_hearts = GameObject.FindGameObjectWithTag("Txt2");

		GameObject titleScreen;
		titleScreen = null;
		titleScreen = GameObject.FindGameObjectWithTag("CanvasUpperfloor");
		
		if (GlobalGameData.BuyHeart_interrupt == 0){
			
			GameObject pf_menu_callback = null;
			GameObject posPrefab_menu_callback = null;
			
			pf_menu_callback = GameObject.FindGameObjectWithTag("PF_MenuCallBack");
			if (pf_menu_callback  == null){
				pf_menu_callback = (GameObject)Resources.Load("Prefab/PF_MenuCallBack");
				Instantiate(pf_menu_callback, new Vector3(0,  0, 7), Quaternion.Euler(0,0,0));
			}
			posPrefab_menu_callback = GameObject.FindGameObjectWithTag("PF_MenuCallBack");
			// The callback object is parented under CanvasUpperfloor before any PF_Connect prefab
			// is spawned.
			posPrefab_menu_callback.transform.parent = titleScreen.transform;

			if(current_buy_hearts == 4){
				GlobalGameData.PF_Connectnbr = 14;

				GameObject pf_heart_4 = null;
				pf_heart_4 = GameObject.FindGameObjectWithTag("PF_Connect14");
				if (pf_heart_4  == null){
					pf_heart_4 = (GameObject)Resources.Load("Prefab/PF_Connect" + GlobalGameData.PF_Connectnbr);
				}
				Instantiate(pf_heart_4, new Vector3(0,  0, 7), Quaternion.Euler(0,0,0));
			}

			if(current_buy_hearts == 3){
				GlobalGameData.PF_Connectnbr = 13;

				GameObject pf_heart_3 = null;
				pf_heart_3 = GameObject.FindGameObjectWithTag("PF_Connect13");
				if (pf_heart_3  == null){
					pf_heart_3 = (GameObject)Resources.Load("Prefab/PF_Connect" + GlobalGameData.PF_Connectnbr);
				}
				Instantiate(pf_heart_3, new Vector3(0,  0, 7), Quaternion.Euler(0,0,0));
			}

			if(current_buy_hearts == 2){
				GlobalGameData.PF_Connectnbr = 12;
				GameObject pf_heart_2 = null;
				pf_heart_2 = GameObject.FindGameObjectWithTag("PF_Connect12");
				if (pf_heart_2  == null){
					pf_heart_2 = (GameObject)Resources.Load("Prefab/PF_Connect" + GlobalGameData.PF_Connectnbr);
				}
				Instantiate(pf_heart_2, new Vector3(0,  0, 7), Quaternion.Euler(0,0,0));
			}

			if(current_buy_hearts == 1){
				GlobalGameData.PF_Connectnbr = 11;

				GameObject pf_heart_1 = null;
				pf_heart_1 = GameObject.FindGameObjectWithTag("PF_Connect11");
				if (pf_heart_1  == null){
					pf_heart_1 = (GameObject)Resources.Load("Prefab/PF_Connect" + GlobalGameData.PF_Connectnbr);
				}
				Instantiate(pf_heart_1, new Vector3(0,  0, 7), Quaternion.Euler(0,0,0));
			}

			 titleScreen.GetComponent<titleScreen>().hideBuy_ExitButton();
			 GlobalGameData.BuyHeart_interrupt = 1;  //interrupt à 1

			titleScreen.GetComponent<titleScreen>().displayOrderProcess();

			txt_current_hearts.GetComponent<TextMesh>().text = "Order Processing";

			//Reset initial Y position 
			SetPositionY(txt_current_hearts.transform, Camera.main.transform.position.y);
		}
	}
	
	/// <summary>
	/// Ends the locked-shop message. After 2.5 seconds of scaled game time it hides the order
	/// overlay, clears Txt5, refills Txt1 and Txt2 with menu captions and frees the lock. With
	/// Time.timeScale at 0 the wait does not end, so the lock stays held.
	/// </summary>
	public virtual IEnumerator MsgShop() { 
		yield return new WaitForSeconds(2.5f);
		
		GameObject text1;
		GameObject text2;
		GameObject titleScreen;

		text1 = GameObject.FindGameObjectWithTag("Txt1");
		text2 = GameObject.FindGameObjectWithTag("Txt2");
		titleScreen = null;
		titleScreen = GameObject.FindGameObjectWithTag("CanvasUpperfloor");
		titleScreen.GetComponent<titleScreen>().hideOrderProcess();
		
		GameObject.FindGameObjectWithTag("Txt5").GetComponent<TextMesh>().text = string.Empty;
		
		//Reset Menu
		text1.GetComponent<TextMesh>().text = "Restore";
		text2.GetComponent<TextMesh>().text = "Credits";

		Debug.Log("Fin du timer");  
		// Freeing the lock last means a press that arrives during the wait is still ignored.
		GlobalGameData.BuyHeart_interrupt = 0;  //interrupt à 0
	}
}
