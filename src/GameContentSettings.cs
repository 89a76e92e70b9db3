using UnityEngine;
using UnityEngine.UI;
using System.Collections;

[System.Serializable]
public class GameContentSettings : MonoBehaviour {

	public GlobalGameData globalGameData;
	public int settings_interrupt;

	/// <summary>
	/// Transform.position returns a copy of the Vector3, so it has to be read, changed and written
	/// back. Assigning target.position.x directly would not compile.
	/// </summary>
	private static void SetPositionX (Transform target, float x) {
		Vector3 position = target.position;
		position.x = x;
		target.position = position;
	}

	private static void SetPositionY (Transform target, float y) {
		Vector3 position = target.position;
		position.y = y;
		target.position = position;
	}

	/// <summary>
	/// Builds the settings screen only when interrupt is 1. MainorRetry 0 is reached from the title
	/// screen and 1 from game over. Any other combination leaves the screen unchanged.
	/// </summary>
	public virtual void SettingsMenu () {
		Sprite bouton;
		Texture bouton_texture;
		int hearts;
		GameObject Button_Main;
		GameObject Button_Retry;

		//gameState SETTINGS (main)
		if (GlobalGameData.MainorRetry == 0 && GlobalGameData.interrupt == 1) {
			//On marque le menu quel est en train de s'afficher
			GlobalGameData.Menu = 4;

			//On est obliger d'utiliser l'Icon_PlayTest dans le cas ou le prefab à disparu on le réaffiche
			GlobalGameData.IconPlayTest = 1;

			//On vide les coeurs hud et on affiche le bouton exit puis on met à jour les éléments
			GameObject Canvas_UpperFloor = GameObject.FindGameObjectWithTag ("CanvasUpperfloor");
			// The settings panel and its exit button are shown before the labels are filled, so
			// the tagged text objects already exist when they are looked up.
			Canvas_UpperFloor.GetComponent<titleScreen>().displaySettings();
			Canvas_UpperFloor.GetComponent<titleScreen>().displaySettingsExit();

			GameObject.FindGameObjectWithTag("Txt5").GetComponent<TextMesh>().text= "";
			GameObject.FindGameObjectWithTag("Txt6").GetComponent<TextMesh>().text= "";

			GameObject Txt1 = GameObject.FindGameObjectWithTag("Txt1");
			Txt1.GetComponent<TextMesh>().text= "Restore";
			Txt1.GetComponent<TextMesh>().characterSize = 0.19f;
			
			SetPositionX(Txt1.GetComponent<TextMesh>().transform, -6.9f);
			// Height is taken relative to the camera, so the labels follow the scrolled view.
			// Restore and Credits sit 0.5 above it and Mute and Shop sit 15.5 below it.
			SetPositionY(Txt1.GetComponent<TextMesh>().transform, Camera.main.transform.position.y + 0.5f);
			Txt1.GetComponent<TextMesh>().transform.localScale = new Vector3(0.4f,0.4f,1);
			Txt1.GetComponent<TextMesh>().offsetZ = 0.2f;
			while (Txt1.GetComponent<TextMesh>().transform.position.z > 2) Txt1.GetComponent<TextMesh>().transform.position -= new Vector3(0, 0, 1);
			
			GameObject Txt2 = GameObject.FindGameObjectWithTag("Txt2");
			Txt2.GetComponent<TextMesh>().text= "Credits";
			Txt2.GetComponent<TextMesh>().characterSize = 0.19f;
			
			SetPositionX(Txt2.GetComponent<TextMesh>().transform, 6.8f);
			SetPositionY(Txt2.GetComponent<TextMesh>().transform, Camera.main.transform.position.y + 0.5f);
			Txt2.GetComponent<TextMesh>().transform.localScale = new Vector3(0.4f,0.4f,1);
			Txt2.GetComponent<TextMesh>().offsetZ = 0.2f;
			while (Txt2.GetComponent<TextMesh>().transform.position.z > 2) Txt2.GetComponent<TextMesh>().transform.position -= new Vector3(0, 0, 1);

			GameObject Txt3 = GameObject.FindGameObjectWithTag("Txt3");
			Txt3.GetComponent<TextMesh>().text= "Mute";
			Txt3.GetComponent<TextMesh>().characterSize = 0.19f;
			
			SetPositionX(Txt3.GetComponent<TextMesh>().transform, -6.9f);
			SetPositionY(Txt3.GetComponent<TextMesh>().transform, Camera.main.transform.position.y - 15.5f);
			Txt3.GetComponent<TextMesh>().transform.localScale = new Vector3(0.4f,0.4f,1);
			Txt3.GetComponent<TextMesh>().offsetZ = 0.2f;
			while (Txt3.GetComponent<TextMesh>().transform.position.z > 2) Txt3.GetComponent<TextMesh>().transform.position -= new Vector3(0, 0, 1);
			

			hearts = 0;
			// GetInt returns 0 when the key was never saved, so a fresh install shows the buy
			// icon.
			hearts = PlayerPrefs.GetInt ("hearts");
			// With zero hearts the shop slot gets the buy icon and shop_interrupt is set to 0.
			// With any other count the icon is left as it was and shop_interrupt is set to 1.
			if (hearts == 0) {
				Button_Main = null;
				Button_Main = GameObject.FindGameObjectWithTag ("Button_Settings4");


				bouton = new Sprite ();
				bouton_texture = (Texture)Resources.Load ("GFX/bouton_buy");
				// The 123x123 rect must fit inside the loaded texture, and the texture must be a
				// Texture2D for the cast to work.
				bouton = Sprite.Create ((Texture2D)bouton_texture, new Rect (0, 0, 123, 123), new Vector2 (0.5f, 0.5f));

				Button_Main.GetComponent<Image> ().sprite = bouton;

				GlobalGameData.shop_interrupt = 0;
				
			} else {
				GlobalGameData.shop_interrupt = 1;
			}
						
			GameObject Txt4 = GameObject.FindGameObjectWithTag("Txt4");
			Txt4.GetComponent<TextMesh>().text = "Shop";
			Txt4.GetComponent<TextMesh>().characterSize = 0.19f;
			
			SetPositionX(Txt4.GetComponent<TextMesh>().transform, 6.8f);
			SetPositionY(Txt4.GetComponent<TextMesh>().transform, Camera.main.transform.position.y - 15.5f);
			Txt4.GetComponent<TextMesh>().transform.localScale = new Vector3(0.4f,0.4f,1);
			Txt4.GetComponent<TextMesh>().offsetZ = 0.2f;
			while (Txt4.GetComponent<TextMesh>().transform.position.z > 2) Txt4.GetComponent<TextMesh>().transform.position -= new Vector3(0, 0, 1);
			
			Button_Main = null;
			Button_Main = GameObject.FindGameObjectWithTag ("Button_Settings3");
			
			// This is an exact float compare, so only a volume of exactly 0 shows the sound-off
			// icon.
			if (AudioListener.volume == 0) {
				bouton = new Sprite ();
				bouton_texture = (Texture)Resources.Load ("GFX/bouton_sonoff");
				bouton = Sprite.Create ((Texture2D)bouton_texture, new Rect (0, 0, 123, 123), new Vector2 (0.5f, 0.5f));
				
				Button_Main.GetComponent<Image> ().sprite = bouton;
			} else {
				bouton = new Sprite ();
				bouton_texture = (Texture)Resources.Load ("GFX/bouton_sonon");
				bouton = Sprite.Create ((Texture2D)bouton_texture, new Rect (0, 0, 123, 123), new Vector2 (0.5f, 0.5f));
				
				Button_Main.GetComponent<Image> ().sprite = bouton;
			}
			
			//On se débarrasse  des éléments qui ne servent plus à rien
			Canvas_UpperFloor.GetComponent<titleScreen>().hideFondTitre();
			// Hides the title-screen elements only in the main branch; the retry branch hides the
			// retry elements instead.
			Canvas_UpperFloor.GetComponent<titleScreen>().hideTitre();
			Canvas_UpperFloor.GetComponent<titleScreen>().hideMenuStart();
			Canvas_UpperFloor.GetComponent<titleScreen>().hideHeartsHUD();
			Canvas_UpperFloor.GetComponent<titleScreen>().hideStartControl();
			
			//On met à jour le Stated du jeu pour activer le script qui permet de faire des actions quand on appuie sur le bouton back
			GlobalGameData.gameState = 3;
		}
		
		//gameState SETTINGS (retry)
		if (GlobalGameData.MainorRetry == 1 && GlobalGameData.interrupt == 1) {
			//On marque le menu quel est en train de s'afficher
			GlobalGameData.Menu = 4;
			
			//On est obliger d'utiliser l'Icon_PlayTest dans le cas ou le prefab à disparu on le réaffiche
			GlobalGameData.IconPlayTest = 1;
			
			//On vide les coeurs hud et on affiche le bouton exit puis on met à jour les éléments
			GameObject Canvas_UpperFloor = GameObject.FindGameObjectWithTag ("CanvasUpperfloor");
			Canvas_UpperFloor.GetComponent<titleScreen>().displaySettings();
			Canvas_UpperFloor.GetComponent<titleScreen>().displaySettingsExit();

			GameObject.FindGameObjectWithTag("Txt5").GetComponent<TextMesh>().text= "";
			GameObject.FindGameObjectWithTag("Txt6").GetComponent<TextMesh>().text= "";
			
			GameObject Txt1 = GameObject.FindGameObjectWithTag("Txt1");
			Txt1.GetComponent<TextMesh>().text= "Restore";
			Txt1.GetComponent<TextMesh>().characterSize = 0.19f;
			
			SetPositionX(Txt1.GetComponent<TextMesh>().transform, -6.9f);
			SetPositionY(Txt1.GetComponent<TextMesh>().transform, Camera.main.transform.position.y + 0.5f);
			Txt1.GetComponent<TextMesh>().transform.localScale = new Vector3(0.4f,0.4f,1);
			Txt1.GetComponent<TextMesh>().offsetZ = 0.2f;
			while (Txt1.GetComponent<TextMesh>().transform.position.z > 2) Txt1.GetComponent<TextMesh>().transform.position -= new Vector3(0, 0, 1);
			
			GameObject Txt2 = GameObject.FindGameObjectWithTag("Txt2");
			Txt2.GetComponent<TextMesh>().text= "Credits";
			Txt2.GetComponent<TextMesh>().characterSize = 0.19f;
			
			SetPositionX(Txt2.GetComponent<TextMesh>().transform, 6.8f);
			SetPositionY(Txt2.GetComponent<TextMesh>().transform, Camera.main.transform.position.y + 0.5f);
			Txt2.GetComponent<TextMesh>().transform.localScale = new Vector3(0.4f,0.4f,1);
			Txt2.GetComponent<TextMesh>().offsetZ = 0.2f;
			while (Txt2.GetComponent<TextMesh>().transform.position.z > 2) Txt2.GetComponent<TextMesh>().transform.position -= new Vector3(0, 0, 1);
			
			GameObject Txt3 = GameObject.FindGameObjectWithTag("Txt3");
			Txt3.GetComponent<TextMesh>().text= "Mute";
			Txt3.GetComponent<TextMesh>().characterSize = 0.19f;
			
			SetPositionX(Txt3.GetComponent<TextMesh>().transform, -6.9f);
			SetPositionY(Txt3.GetComponent<TextMesh>().transform, Camera.main.transform.position.y - 15.5f);
			Txt3.GetComponent<TextMesh>().transform.localScale = new Vector3(0.4f,0.4f,1);
			Txt3.GetComponent<TextMesh>().offsetZ = 0.2f;
			while (Txt3.GetComponent<TextMesh>().transform.position.z > 2) Txt3.GetComponent<TextMesh>().transform.position -= new Vector3(0, 0, 1);
			
			
			hearts = PlayerPrefs.GetInt ("hearts");
			if (hearts == 0) {
				Button_Retry = GameObject.FindGameObjectWithTag ("Button_Settings4");
				
				
				bouton = new Sprite ();
				bouton_texture = (Texture)Resources.Load ("GFX/bouton_buy");
				bouton = Sprite.Create ((Texture2D)bouton_texture, new Rect (0, 0, 123, 123), new Vector2 (0.5f, 0.5f));
				
				Button_Retry.GetComponent<Image> ().sprite = bouton;
				
				GlobalGameData.shop_interrupt = 0;
				
			} else {
				GlobalGameData.shop_interrupt = 1;
			}
			
			GameObject Txt4 = GameObject.FindGameObjectWithTag("Txt4");
			Txt4.GetComponent<TextMesh>().text = "Shop";
			Txt4.GetComponent<TextMesh>().characterSize = 0.19f;
			
			SetPositionX(Txt4.GetComponent<TextMesh>().transform, 6.8f);
			SetPositionY(Txt4.GetComponent<TextMesh>().transform, Camera.main.transform.position.y - 15.5f);
			Txt4.GetComponent<TextMesh>().transform.localScale = new Vector3(0.4f,0.4f,1);
			Txt4.GetComponent<TextMesh>().offsetZ = 0.2f;
			while (Txt4.GetComponent<TextMesh>().transform.position.z > 2) Txt4.GetComponent<TextMesh>().transform.position -= new Vector3(0, 0, 1);
			
			Button_Retry = null;
			Button_Retry = GameObject.FindGameObjectWithTag ("Button_Settings3");
			
			if (AudioListener.volume == 0) {
				bouton = new Sprite ();
				bouton_texture = (Texture)Resources.Load ("GFX/bouton_sonoff");
				bouton = Sprite.Create ((Texture2D)bouton_texture, new Rect (0, 0, 123, 123), new Vector2 (0.5f, 0.5f));
				
				Button_Retry.GetComponent<Image> ().sprite = bouton;
			} else {
				bouton = new Sprite ();
				bouton_texture = (Texture)Resources.Load ("GFX/bouton_sonon");
				bouton = Sprite.Create ((Texture2D)bouton_texture, new Rect (0, 0, 123, 123), new Vector2 (0.5f, 0.5f));
				
				Button_Retry.GetComponent<Image> ().sprite = bouton;
			}
			
			
			//On met à jour le Stated du jeu pour activer le script qui permet de faire des actions quand on appuie sur le bouton back
			GlobalGameData.RetryorMenu = 1;
			
			// In the retry branch gameState is not changed here. Only RetryorMenu is set, and
			// ExitSettings later relies on MainorRetry to choose game over.
			Canvas_UpperFloor.GetComponent<titleScreen>().hideHeartsHUD();
			Canvas_UpperFloor.GetComponent<titleScreen>().hideMenuRetry();

			//On efface les éléments de retry pour pouvoir activer les settings
			Canvas_UpperFloor.GetComponent<titleScreen>().hideRetryBox();
			GlobalGameData.IconPlayTest = 1;
			
			//faire disparaitre les autres publicités si il y'en a une d'affichées
			Canvas_UpperFloor.GetComponent<titleScreen>().hideCanvasPub();
			Canvas_UpperFloor.GetComponent<titleScreen>().hideCanvasPub2();
			Canvas_UpperFloor.GetComponent<titleScreen>().hideCadeauBox();
			Canvas_UpperFloor.GetComponent<titleScreen>().hideBoxPerso();
		}

	}
		
	/// <summary>
	/// Clears all six labels, restores the heart counters, and then returns to the title when
	/// MainorRetry is 0 or to game over for any other value. The settings prefab is destroyed last.
	/// </summary>
	public virtual void ExitSettings () {
		Debug.Log ("ExitSettings test1");
		int hearts;
		int Heart_Bank;
		Heart_Bank = PlayerPrefs.GetInt ("coeurs");
		hearts = PlayerPrefs.GetInt ("hearts");
		
		//On est obliger d'utiliser l'Icon_PlayTest dans le cas ou le prefab à disparu on le désaffiche
		GlobalGameData.IconPlayTest = 1;

		GameObject Canvas_UpperFloor = GameObject.FindGameObjectWithTag ("CanvasUpperfloor");
		Canvas_UpperFloor.GetComponent<titleScreen> ().hideSettings ();
		Canvas_UpperFloor.GetComponent<titleScreen> ().hideSettingsExit ();

		GameObject.FindGameObjectWithTag("Txt1").GetComponent<TextMesh>().text= "";
		GameObject.FindGameObjectWithTag("Txt2").GetComponent<TextMesh>().text= "";
		GameObject.FindGameObjectWithTag("Txt3").GetComponent<TextMesh>().text= "";
		GameObject.FindGameObjectWithTag("Txt4").GetComponent<TextMesh>().text= "";
		GameObject.FindGameObjectWithTag("Txt5").GetComponent<TextMesh>().text= "";
		GameObject.FindGameObjectWithTag("Txt6").GetComponent<TextMesh>().text= "";

		//On réaffiche les coeurs
		Canvas_UpperFloor = GameObject.FindGameObjectWithTag ("CanvasUpperfloor");
		// The heart HUD is shown before its sprites are swapped, so the tagged Recep_Counter and
		// Heart_Counter objects can be found.
		Canvas_UpperFloor.GetComponent<titleScreen>().displayHeartsHUD();
		
		//On Recharge
		Sprite hearts_bar;
		Texture hearts_bar_texture;
		hearts_bar = new Sprite();
		// The sprite name is built from the stored count. For example, hearts = 3 loads
		// "GFX/Coeurs/recep3", and a count with no matching asset loads null.
		hearts_bar_texture = (Texture)Resources.Load("GFX/Coeurs/recep"+hearts);
		// The 512x111 rect must fit inside the loaded texture for Sprite.Create to succeed.
		hearts_bar = Sprite.Create((Texture2D)hearts_bar_texture, new Rect(0,0,512,111), new Vector2(0.5f,0.5f));
		GameObject recepts = GameObject.FindGameObjectWithTag("Recep_Counter");
		recepts.GetComponent<Image>().sprite = hearts_bar;
		
		hearts_bar = new Sprite();
		// Built from the "coeurs" preference, which is a different key from "hearts". For example,
		// coeurs = 5 loads "GFX/Coeurs/coeur5".
		hearts_bar_texture = (Texture)Resources.Load("GFX/Coeurs/coeur"+Heart_Bank);
		hearts_bar = Sprite.Create((Texture2D)hearts_bar_texture, new Rect(0,0,512,111), new Vector2(0.5f,0.5f));
		GameObject hearts_counter = GameObject.FindGameObjectWithTag("Heart_Counter");
		hearts_counter.GetComponent<Image>().sprite = hearts_bar;
		Debug.Log ("ExitSettings test2");
		if (GlobalGameData.MainorRetry == 0) {
			Canvas_UpperFloor.GetComponent<titleScreen>().displayMenuStart();
			Canvas_UpperFloor.GetComponent<titleScreen>().displayTitre();
			Canvas_UpperFloor.GetComponent<titleScreen>().displayStartControl();
			// The 0 set here is overwritten by the -1 below before anything else runs in this
			// method. Only the -1 is seen by the main update.
			GlobalGameData.gameState = 0; //On retourne au menustart quand on sort des settings
			GlobalGameData.Menu = 1; //On retourne au menustart on affiche donc bien le bouton settings
			
			GameObject Overlay_Title = GameObject.FindGameObjectWithTag("Overlay_Title");
			GameObject CanvasUpperfloor = GameObject.FindGameObjectWithTag("CanvasUpperfloor");
			// The title overlay is put back under the upper-floor canvas so that it shows again
			// with the start menu.
			Overlay_Title.transform.parent = CanvasUpperfloor.transform;
			
			GlobalGameData.gameState = -1;			//On se retrouve gamestate -1 mais ce n'est pas grave car mainupdate
			//vas aller rapidement à gamestate 0
			GlobalGameData.main2_flag = 0; //réinitialisation pour le clignottement

			// Main.cs must receive MoveHand on the camera hierarchy to reposition its hand on the
			// start screen.
			Camera.main.BroadcastMessage ("MoveHand"); 		//MoveHand à l'activation de Main.cs va chaner sa position
		} else {
			Debug.Log ("ExitSettings test3");
			GlobalGameData.gameState = 2; //On retourne au gameover quand on sort des settings
			GlobalGameData.Menu = 3; //On retourne au gameover on ne veut plus d'affichage bouton Settings
			//on va retourner au gameover on appelle donc leur scrip pour leur fonction gameover
			GameObject GameOver = GameObject.FindGameObjectWithTag ("PF_MenuGameOver");
			Debug.Log("Je lance GameOver");
			// The game-over coroutine runs on this component, not on the game-over prefab.
			StartCoroutine(GameOver.GetComponent<GameContentGameOver>().GameOver());			
		}

		// Destroy takes effect at the end of the frame, so everything above still runs on live
		// objects first.
		Destroy (GameObject.FindGameObjectWithTag ("PF_MenuSettings"));

	}
	
	/// <summary>
	/// Opens the credits only while no restore is pending, that is while BuyHeart_interrupt is 0.
	/// </summary>
	public virtual void CreditsButton () {
		if (GlobalGameData.BuyHeart_interrupt == 0) {
			//On marque le menu quel est en train de s'afficher
			GlobalGameData.Menu = 5;
			
			//On met à jour les items settings
			GameObject Canvas_UpperFloor = GameObject.FindGameObjectWithTag ("CanvasUpperfloor");
			Canvas_UpperFloor.GetComponent<titleScreen> ().hideSettings ();
			Canvas_UpperFloor.GetComponent<titleScreen> ().hideSettingsExit (); 
			Canvas_UpperFloor.GetComponent<titleScreen> ().displayCredits (); 

			// Txt3 to Txt6 are emptied because only Txt1 and Txt2 carry the credits text.
			GameObject.FindGameObjectWithTag("Txt3").GetComponent<TextMesh>().text= "";
			GameObject.FindGameObjectWithTag("Txt4").GetComponent<TextMesh>().text= "";
			GameObject.FindGameObjectWithTag("Txt5").GetComponent<TextMesh>().text= "";
			GameObject.FindGameObjectWithTag("Txt6").GetComponent<TextMesh>().text= "";



			GameObject TxTCredits = GameObject.FindGameObjectWithTag ("Txt1");
			TxTCredits.GetComponent<TextMesh>().text= "STUDIO-staff";
			TxTCredits.GetComponent<TextMesh>().characterSize = 0.3f;
			SetPositionX(TxTCredits.GetComponent<TextMesh>().transform, 1.5f);
			// The heading is placed 22 above the camera and the body 2.5 below it.
			SetPositionY(TxTCredits.GetComponent<TextMesh>().transform, Camera.main.transform.position.y+22);
			TxTCredits.GetComponent<TextMesh>().transform.localScale = new Vector3(0.4f,0.4f,1);
			TxTCredits.GetComponent<TextMesh>().offsetZ = 0.2f;
			while (TxTCredits.GetComponent<TextMesh>().transform.position.z > 2) TxTCredits.GetComponent<TextMesh>().transform.position -= new Vector3(0, 0, 1);

			TxTCredits = GameObject.FindGameObjectWithTag ("Txt2");
			TxTCredits.GetComponent<TextMesh>().text= "\nGAME Design\nJane Doe\n-\nGraphics\nJOHN ROE\n-\n" +
				"LEAD DEVELOPMENT\nAlex Moreau\n-\nDEVELOPMENT\nDev-1\n-\nSound Design\nSam Lenoir\n";
			TxTCredits.GetComponent<TextMesh>().characterSize = 0.18f;
			SetPositionX(TxTCredits.GetComponent<TextMesh>().transform, 0);
			SetPositionY(TxTCredits.GetComponent<TextMesh>().transform, Camera.main.transform.position.y-2.5f);
			TxTCredits.GetComponent<TextMesh>().transform.localScale = new Vector3(0.4f,0.4f,1);
			TxTCredits.GetComponent<TextMesh>().offsetZ = 0.2f;
			while (TxTCredits.GetComponent<TextMesh>().transform.position.z > 2) TxTCredits.GetComponent<TextMesh>().transform.position -= new Vector3(0, 0, 1);

			
		}
	}
	
	/// <summary>
	/// Rebuilds the four settings labels after the credits. The sound icon is changed only when the
	/// volume is 0; otherwise the sprite stays as it was. The shop icon is not refreshed here.
	/// </summary>
	public virtual void ExitCredits () {
		Sprite bouton;
		Texture bouton_texture;
		
		GlobalGameData.Menu = 4; //On retourne aux settings on affiche donc bien le bouton exit
		
		//On met à jour les éléments
		GameObject Canvas_UpperFloor = GameObject.FindGameObjectWithTag ("CanvasUpperfloor");
		Canvas_UpperFloor.GetComponent<titleScreen> ().displaySettings ();
		Canvas_UpperFloor.GetComponent<titleScreen> ().displaySettingsExit ();

		Canvas_UpperFloor.GetComponent<titleScreen>().hideCredits();

		GameObject Txt1 = GameObject.FindGameObjectWithTag("Txt1");
		Txt1.GetComponent<TextMesh>().text= "Restore";
		Txt1.GetComponent<TextMesh>().characterSize = 0.19f;
		
		SetPositionX(Txt1.GetComponent<TextMesh>().transform, -6.9f);
		SetPositionY(Txt1.GetComponent<TextMesh>().transform, Camera.main.transform.position.y + 0.5f);
		Txt1.GetComponent<TextMesh>().transform.localScale = new Vector3(0.4f,0.4f,1);
		Txt1.GetComponent<TextMesh>().offsetZ = 0.2f;
		while (Txt1.GetComponent<TextMesh>().transform.position.z > 2) Txt1.GetComponent<TextMesh>().transform.position -= new Vector3(0, 0, 1);
		
		GameObject Txt2 = GameObject.FindGameObjectWithTag("Txt2");
		Txt2.GetComponent<TextMesh>().text= "Credits";
		Txt2.GetComponent<TextMesh>().characterSize = 0.19f;
		
		SetPositionX(Txt2.GetComponent<TextMesh>().transform, 6.8f);
		SetPositionY(Txt2.GetComponent<TextMesh>().transform, Camera.main.transform.position.y + 0.5f);
		Txt2.GetComponent<TextMesh>().transform.localScale = new Vector3(0.4f,0.4f,1);
		Txt2.GetComponent<TextMesh>().offsetZ = 0.2f;
		while (Txt2.GetComponent<TextMesh>().transform.position.z > 2) Txt2.GetComponent<TextMesh>().transform.position -= new Vector3(0, 0, 1);
		
		GameObject Txt3 = GameObject.FindGameObjectWithTag("Txt3");
		Txt3.GetComponent<TextMesh>().text= "Mute";
		Txt3.GetComponent<TextMesh>().characterSize = 0.19f;
		
		SetPositionX(Txt3.GetComponent<TextMesh>().transform, -6.9f);
		SetPositionY(Txt3.GetComponent<TextMesh>().transform, Camera.main.transform.position.y - 15.5f);
		Txt3.GetComponent<TextMesh>().transform.localScale = new Vector3(0.4f,0.4f,1);
		Txt3.GetComponent<TextMesh>().offsetZ = 0.2f;
		while (Txt3.GetComponent<TextMesh>().transform.position.z > 2) Txt3.GetComponent<TextMesh>().transform.position -= new Vector3(0, 0, 1);
		
		GameObject Txt4 = GameObject.FindGameObjectWithTag("Txt4");
		Txt4.GetComponent<TextMesh>().text = "Shop";
		Txt4.GetComponent<TextMesh>().characterSize = 0.19f;
		
		SetPositionX(Txt4.GetComponent<TextMesh>().transform, 6.8f);
		SetPositionY(Txt4.GetComponent<TextMesh>().transform, Camera.main.transform.position.y - 15.5f);
		Txt4.GetComponent<TextMesh>().transform.localScale = new Vector3(0.4f,0.4f,1);
		Txt4.GetComponent<TextMesh>().offsetZ = 0.2f;
		while (Txt4.GetComponent<TextMesh>().transform.position.z > 2) Txt4.GetComponent<TextMesh>().transform.position -= new Vector3(0, 0, 1);
		
		GameObject Button_Back = GameObject.FindGameObjectWithTag ("Button_Settings3");
		
		//Avec le son off on affiche le son off
		if (AudioListener.volume == 0) {
			bouton = new Sprite ();
			bouton_texture = (Texture)Resources.Load ("GFX/bouton_sonoff");
			bouton = Sprite.Create ((Texture2D)bouton_texture, new Rect (0, 0, 123, 123), new Vector2 (0.5f, 0.5f));
			
			Button_Back.GetComponent<Image> ().sprite = bouton;
		} 
	}
	
	//cette fonction à pour utilité de mettre le sprite du bouton son en accord avec le volume
	public virtual void MuteButton () {
		Sprite bouton;
		Texture bouton_texture;
		GameObject Button_Back;
		//On est obligé de redéfinir le Button Back sinon on lui attribue pas la patte correcte
		Button_Back = GameObject.FindGameObjectWithTag ("Button_Settings3");
		
		if (AudioListener.volume == 1) {
			bouton = new Sprite ();
			bouton_texture = (Texture)Resources.Load ("GFX/bouton_sonon");
			bouton = Sprite.Create ((Texture2D)bouton_texture, new Rect (0, 0, 123, 123), new Vector2 (0.5f, 0.5f));
			
			Button_Back.GetComponent<Image> ().sprite = bouton;
		} else {
			bouton = new Sprite ();
			bouton_texture = (Texture)Resources.Load ("GFX/bouton_sonoff");
			bouton = Sprite.Create ((Texture2D)bouton_texture, new Rect (0, 0, 123, 123), new Vector2 (0.5f, 0.5f));
			
			Button_Back.GetComponent<Image> ().sprite = bouton;
		}
	}
	
	/// <summary>
	/// Coroutine with no effect while another restore is pending. Otherwise it hides the exit
	/// button, shows a blocking wait box, locks input, and reports failure after 2 seconds.
	/// </summary>
	public virtual IEnumerator RestoreButton () {

		//On cache les autres renderer, UI ou TxT de la page Settings pour pouvoir mettre celui du back en UI
		if (GlobalGameData.BuyHeart_interrupt == 0) {
			GameObject titleScreen = null; 
			titleScreen = GameObject.FindGameObjectWithTag ("CanvasUpperfloor");
			// The exit button is hidden so the player cannot leave settings while the wait box is
			// up.
			titleScreen.GetComponent<titleScreen>().hideSettingsExit();
						
			GameObject Canvas_upperfloor = null;
			Canvas_upperfloor = GameObject.FindGameObjectWithTag ("CanvasUpperfloor");
			
			//On lance le prefab qui empêche de lancer d'autres actions tant que ce prefab affiche
			//il nous fait savoir quels opérations peuvent être lancées donc réactive le script d'action
			//à chaque fois qu'on lance une opération et on le désactive si l'opération réagit
			
			Debug.Log("JE LANCE UN PF_MenuCallBack");
			GameObject PF_MenuCallback = null;
			PF_MenuCallback = GameObject.FindGameObjectWithTag("PF_MenuCallBack");
			// Reuse a callback blocker already in the scene so two are never stacked. Otherwise
			// spawn one from Resources.
			if (PF_MenuCallback == null) {
				PF_MenuCallback = (GameObject)Resources.Load("Prefab/PF_MenuCallBack");
				Instantiate(PF_MenuCallback,new Vector3(0.0f, 0.0f, 7.0f), Quaternion.Euler(0.0f,0.0f,0.0f));
			}
			GameObject MenuCallback = null;
			// Looked up again by tag because the Instantiate result is not kept, and the loaded
			// prefab asset must not be reparented. This relies on the prefab carrying the
			// PF_MenuCallBack tag.
			MenuCallback = GameObject.FindGameObjectWithTag("PF_MenuCallBack");
			MenuCallback.transform.parent = Canvas_upperfloor.transform;
			
			//On affiche l'écran de connection
			Debug.Log("JE LANCE UN PF_RESTORE");
			GameObject PF_ConnectRestore = null;
			PF_ConnectRestore = GameObject.FindGameObjectWithTag("PF_Connect1");
			// When a PF_Connect1 object already exists, the Instantiate below clones that scene
			// object instead of loading the prefab.
			if (PF_ConnectRestore == null)  PF_ConnectRestore = (GameObject)Resources.Load("Prefab/PF_ConnectRestore");

			// Restore input is locked just after this spawn by setting BuyHeart_interrupt to 1.
			// CreditsButton and RestoreButton do nothing until MsgRestoreButton sets it back to 0,
			// so that method must run on every outcome or the menu stays blocked.
			Instantiate(PF_ConnectRestore,new Vector3(0.0f, 0.0f, 7.0f), Quaternion.Euler(0.0f,0.0f,0.0f));
			
			//On bloque les inputs pour ne pas cliquer plusieurs fois
			GlobalGameData.BuyHeart_interrupt = 1;
			
			//On affiche la message box en attendant l'answers de restore
			GameObject MsgZone = null;
			GameObject PF_BoxBleu1 = null;
			PF_BoxBleu1 = GameObject.FindGameObjectWithTag("Boxbleu1");
			if (PF_BoxBleu1 == null)  PF_BoxBleu1 = (GameObject)Resources.Load("Prefab/PF_BoxBleu1");

			//On positionne la messagebox à la hauteur de la caméra
			MsgZone = (GameObject)Instantiate(PF_BoxBleu1,new Vector3(0, Camera.main.transform.position.y,0.0f), Quaternion.Euler(0.0f,0.0f,0.0f));
			MsgZone.transform.parent = Canvas_upperfloor.transform;
			// Moved 10 units toward the camera after parenting, so the box draws in front of the
			// settings labels.
			MsgZone.transform.position -= new Vector3(0, 0, 10);
			// The retag lets the hide code find this box by "MsgBox", whatever tag the prefab had.
			MsgZone.tag = "MsgBox"; //Pour pouvoir l'effacer il faut savoir quels MsgBox effacer
			
			//on l'agrandit en largueur et en hauteur en laissant la profondeur pour avoir des lettres a look "fatty"
			MsgZone.transform.localScale = new Vector3(1.5f, MsgZone.transform.localScale.y, MsgZone.transform.localScale.z);
			MsgZone.transform.localScale = new Vector3(MsgZone.transform.localScale.x, 1.5f, MsgZone.transform.localScale.z);
			
			GameObject text1 = GameObject.FindGameObjectWithTag("Txt1");
			text1.GetComponent<TextMesh>().text= "Processing Restoration";

			// The message is centred because it replaces the left-side Restore label while the
			// wait box is shown.
			SetPositionX(text1.GetComponent<TextMesh>().transform, 0);

			GameObject text2 = GameObject.FindGameObjectWithTag("Txt2");
			// Txt2 is emptied so that Credits does not show beside the wait message.
			text2.GetComponent<TextMesh>().text = "";

			// The failure message is always sent after 2 seconds; nothing in this coroutine waits
			// for a real restore answer. It goes out only while this object is still active,
			// because destroying or disabling it stops the coroutine.
			yield return new WaitForSeconds(2);
			// BroadcastMessage reaches only the main camera and its children, so whatever handles
			// RestoreFailed must sit in that hierarchy. With no receiver, Unity logs an error.
			Camera.main.BroadcastMessage("RestoreFailed"); 
			//A la fin du compteur on lance la fonction restore failure qui sera en écoute dans le menu settings
		}
		
	}
	
	//message boucle
	public virtual void MsgRestoreButton() {
		//On cache la messagebox restore
		GameObject titleScreen = null; 
		// Closes the restore wait box and puts back the exit button and the Restore and Credits
		// labels. It then unlocks input by setting BuyHeart_interrupt to 0, and this must come
		// last so no other action starts while the screen is half rebuilt.
		titleScreen = GameObject.FindGameObjectWithTag ("CanvasUpperfloor");
		titleScreen.GetComponent<titleScreen>().hideMessageBoxRestore();
		
		//On réaffiche le bouton back
		titleScreen.GetComponent<titleScreen>().displaySettingsExit();

		GameObject Txt1 = GameObject.FindGameObjectWithTag("Txt1");
		Txt1.GetComponent<TextMesh>().text= "Restore";
		Txt1.GetComponent<TextMesh>().characterSize = 0.19f;
		
		SetPositionX(Txt1.GetComponent<TextMesh>().transform, -6.9f);
		SetPositionY(Txt1.GetComponent<TextMesh>().transform, Camera.main.transform.position.y + 0.5f);
		Txt1.GetComponent<TextMesh>().transform.localScale = new Vector3(0.4f,0.4f,1);
		Txt1.GetComponent<TextMesh>().offsetZ = 0.2f;
		while (Txt1.GetComponent<TextMesh>().transform.position.z > 2) Txt1.GetComponent<TextMesh>().transform.position -= new Vector3(0, 0, 1);
		
		GameObject Txt2 = GameObject.FindGameObjectWithTag("Txt2");
		Txt2.GetComponent<TextMesh>().text= "Credits";
		Txt2.GetComponent<TextMesh>().characterSize = 0.19f;
		
		SetPositionX(Txt2.GetComponent<TextMesh>().transform, 6.8f);
		SetPositionY(Txt2.GetComponent<TextMesh>().transform, Camera.main.transform.position.y + 0.5f);
		Txt2.GetComponent<TextMesh>().transform.localScale = new Vector3(0.4f,0.4f,1);
		Txt2.GetComponent<TextMesh>().offsetZ = 0.2f;
		while (Txt2.GetComponent<TextMesh>().transform.position.z > 2) Txt2.GetComponent<TextMesh>().transform.position -= new Vector3(0, 0, 1);

		// This unlock is the only place the restore lock set in RestoreButton is released.
		GlobalGameData.BuyHeart_interrupt = 0;
	}

	public virtual void Main() {
	}
}
