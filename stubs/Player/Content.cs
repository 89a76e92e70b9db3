// Stand-in for the engine scenes, prefabs, levels and art: each object the scripts find, with its tag, layer, position, components and inspector values.
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

namespace Player
{
	static class Content
	{
		/// <summary>
		/// The camera's height on the title: the character-select wheel and the badge are placed
		/// at fixed heights that fit this view.
		/// </summary>
		const float C = 14.8f;

		/// <summary>
		/// Prefabs: name, tag, parts (I Image, S SpriteRenderer, A Animation, T TextMesh, R Rigidbody2D,
		/// Z tap zone), then the GameOver.cs method its Button calls, if any.
		/// </summary>
		static readonly string[] Prefabs = {
			"PF_TamponRecord Record I", "PF_Highscore Highscore I", "PF_Tuto Box_Tuto I", "PF_TutoZone Tuto_Zone IZ",
			"PF_Pause Button_Pause IZ", "PF_RecepCounter Recep_Counter IA", "PF_ScreenBlack ScreenMenuPause I",
			"PF_ScreenMenuHeart ScreenMenuHeart I", "PF_MenuPlayer Button_PlayerSelect IZ", "PF_Settings Button_Settings IZ",
			"PF_ExitSettings Exit_Settings IZ", "PF_Start Button_Restart I Restart", "PF_StartPlyr Button_StartPlyrSlct IZ",
			"PF_StartElevator Start_Elevator I StartElevator", "PF_Buy Button_BuyPlyrSlct IZ", "PF_ExitPlyr Exit_MenuPlayer IZ",
			"PF_PlyrRght Plyr_Slct_Rght IZ", "PF_PlyrLft Plyr_Slct_Lft IZ", "PF_ExitCredits Exit_Credits IZ",
			"PF_ExitElevator Exit_Elevator I ExitBoxPerso", "PF_ExitMenuHeart Exit_Menu_Hearts I ExitMenuHeart",
			"PF_GameCenter Button_GameCenter I ShowLeaderBoard", "PF_Share Button_Share I ShareButton", "PF_BoxPub Box_Pub IA",
			"PF_BoxCado Box_Cado IA", "PF_BoxCadoZone BoxA_Zone I DisplayBoxCado", "PF_BoxPerso Box_Perso IA DisplayBoxPerso",
			"PF_ElevatorButton Button_elevator I elevatorbutton", "PF_AddHeart Button_AddHeart I BuyHeart",
			"PF_AddHearts Button_AddHearts I BuyHearts", "PF_Settings1 Button_Settings1 IZ", "PF_Settings2 Button_Settings2 IZ",
			"PF_Settings3 Button_Settings3 IZ", "PF_Settings4 Button_Settings4 IZ", "PF_Holder Player_HolderCur I",
			"PF_Wheel1 wheel IA", "PF_HeartCounter Heart_Counter I", "PF_AnimCoin1 Anim_Coin1 IA", "PF_AnimCoin2 Anim_Coin2 IA",
			"PF_AnimCoin3 Anim_Coin3 IA", "PF_BoxA BoxA IA BoxA", "PF_BoxB BoxB IA BoxB", "PF_BoxC BoxC IA BoxC",
			"PF_BoxBleu1 Boxbleu1 I", "PF_BoxBleu1Zone Plyr_Slct_Zone I BuyHeart", "PF_BoxBleu2 Boxbleu2 I",
			"PF_BoxBleu2Zone Settings_Zone I BuyHearts", "PF_Cado1 Cadeau1 I", "PF_Cado2 Cadeau2 I", "PF_Cado3 Cadeau3 I",
			"PF_Elevator Image_elevator I", "PF_Fleche Elev_Arrow IA", "PF_FondBox Fond_Box I", "PF_FondElevator Fond_elevator I",
			"PF_FondTitre Image_Title I", "PF_IconPlay Icon_Play IA AdsButtonClick", "PF_ImgBest Image_Best I",
			"PF_ImgFlash Image_Flash I", "PF_ImgKaddy Image_Kaddy I", "PF_PiecePub Piece_Pub IA AdsButtonClick",
			"PF_PorteElevator Porte_elevator IA", "PF_RecepCounter2 Recep_Counter2 I", "PF_RetryBox RetryBox IA",
			"PF_RetryBoxZone Pause_Zone I Retry", "PF_RetryKaddyZone BoxB_Zone I DisplayMenuHeart",
			"PF_RetryHeart Button_Retry_Coeur IA", "PF_Titre Overlay_Title IA", "PF_Tilt Tilt IA", "PF_MsgZone MsgZone IZ",
			"PF_MsgZoneRestore MsgZone IZ", "PF_MsgZoneNetwork MsgZone IZ", "PF_Tweet Tweet I ShareTweeter",
			"PF_FB FB I ShareFacebook", "PF_ExitShare ExitShare I ExitShareButton", "PF_Cassage_Pic Cassage_Pic SR",
			"PF_Tonneau_Descendant Tonneau_Descendant S", "Coin_UI Coin_UI S", "Txtest Untagged T",
		};

		public static void Register ()
		{
			foreach (string line in Prefabs)
				Prefab (line.Split (' '));
			Script<GameContentGameOver> ("PF_MenuGameOver", "PF_MenuGameOver");
			Script<GameContentSettings> ("PF_MenuSettings", "PF_MenuSettings");
			Script<GameContentMenuHeart> ("PF_MenuHeart", "PF_MenuHeart");
			Script<GameContentPlayerSelect> ("PF_MenuSlctPlyr", "PF_MenuSlctPlyr");
			Script<GameContentElevator> ("PF_MenuElevator", "PF_MenuElevator");
			Script<GameContentCadoBoxTuto> ("PF_MenuTuto", "PF_MenuTuto");
			Script<GameContentCallBack> ("PF_MenuCallBack", "PF_MenuCallBack");
			Script<BuyIAP1> ("PF_Connect1", "PF_Connect1");
			Script<BuyIAP2> ("PF_Connect2", "PF_Connect2");
			Script<BuyIAP3> ("PF_Connect3", "PF_Connect3");
			Script<BuyIAP4> ("PF_Connect4", "PF_Connect4");
			Script<BuyIAP11> ("PF_Connect11", "PF_Connect11");
			Script<BuyIAP12> ("PF_Connect12", "PF_Connect12");
			Script<BuyIAP13> ("PF_Connect13", "PF_Connect13");
			Script<BuyIAP14> ("PF_Connect14", "PF_Connect14");
			Script<RestoreIAP> ("PF_ConnectRestore", "PF_Connect1");
			Script<Ads> ("PF_Ads", "Ads");
			Script<TestScriptKTGC> ("PF_GCLogIn", "Untagged");
			EngineHost.RegisterResource ("Levels/A1", () => Skeleton ("A1", true));
			EngineHost.RegisterResource ("Levels/Hazards", Hazards);
			EngineHost.RegisterResource ("Levels/Bumpers", Bumpers);
			EngineHost.RegisterResource ("Levels/Barrels", Barrels);
			EngineHost.RegisterResource ("Levels/Teleporters", Teleporters);
			EngineHost.RegisterScene ("GameManager", GameManagerScene);
			EngineHost.RegisterScene ("GameContent", GameContentScene);
			Art ();
		}

		//========================================================================== building blocks

		static GameObject Make (string name, string tag, float x, float y, float z, GameObject parent = null)
		{
			GameObject go = new GameObject (name);
			go.tag = tag;
			go.transform.position = new Vector3 (x, y, z);
			if (parent != null)
				go.transform.parent = parent.transform;
			return go;
		}

		static void Zone (GameObject go, float width, float height)
		{
			BoxCollider2D box = go.AddComponent<BoxCollider2D> ();
			box.isTrigger = true;
			box.size = new Vector2 (width, height);
		}

		static void Prefab (string[] entry)
		{
			EngineHost.RegisterResource ("Prefab/" + entry [0], () => {
				GameObject go = Make (entry [0], entry [1], 0, 0, 0);
				if (entry [2].Contains ('I'))
					go.AddComponent<Image> ();
				if (entry [2].Contains ('S'))
					go.AddComponent<SpriteRenderer> ();
				if (entry [2].Contains ('A'))
					go.AddComponent<Animation> ();
				if (entry [2].Contains ('T'))
					go.AddComponent<TextMesh> ().text = "Loading...";
				if (entry [2].Contains ('R'))
					go.AddComponent<Rigidbody2D> ();
				if (entry [2].Contains ('Z') || entry.Length > 3)
					Zone (go, 4, 4);
				if (entry.Length > 3) {
					GameOver handler = go.AddComponent<GameOver> ();
					go.AddComponent<Button> ().onClick.AddListener ((UnityAction)Delegate.CreateDelegate (typeof (UnityAction), handler, entry [3]));
				}
				return go;
			});
		}

		static void Script<T> (string name, string tag) where T : Component
		{
			EngineHost.RegisterResource ("Prefab/" + name, () => {
				GameObject go = Make (name, tag, 0, 0, 0);
				go.AddComponent<T> ();
				return go;
			});
		}

		/// <summary>
		/// A blank placeholder sprite for an inspector field, named after what it shows.
		/// </summary>
		static Sprite Blank (string name)
		{
			Texture2D texture = new Texture2D (1, 1);
			texture.name = name;
			return Sprite.Create (texture, new Rect (0, 0, 1, 1), new Vector2 (0.5f, 0.5f));
		}

		/// <summary>
		/// Every AudioClip field gets a named clip, so the sounds can be told apart.
		/// </summary>
		static void Clips (Component script)
		{
			foreach (FieldInfo field in script.GetType ().GetFields ())
				if (field.FieldType == typeof (AudioClip))
					field.SetValue (script, new AudioClip (field.Name));
		}

		//========================================================================== scenes

		static void GameManagerScene ()
		{
			Make ("Main Camera", "MainCamera", 0, 0, -30).AddComponent<Camera> ().orthographicSize = 28;
			GameObject manager = Make ("GameManager", "Untagged", 0, 0, 0);
			manager.AddComponent<GameManager> ().globalGameData = manager.AddComponent<GlobalGameData> ();
			Make ("LogoCB", "LogoCB", 0, 0, 0).AddComponent<Image> ();
			Make ("fond_ecran2", "fond_ecran2", 0, 0, 1).AddComponent<Image> ();
			GameObject title = Make ("Overlay_Title", "Overlay_Title", 0, 3.23f, 0);
			title.AddComponent<Image> ();
			title.AddComponent<Animation> ();
			Make ("CanvasUpperfloor", "CanvasUpperfloor", 0, 0, 0).AddComponent<Canvas> ();
		}

		static void GameContentScene ()
		{
			GameObject cam = Make ("Main Camera", "MainCamera", 0, C, -30);
			cam.AddComponent<Camera> ().orthographicSize = 28;
			cam.AddComponent<AudioSource> ();
			Main main = cam.AddComponent<Main> ();
			Clips (main);
			main.hand = Make ("Hand", "Untagged", 0, C - 12, -1, cam);
			main.hand.AddComponent<SpriteRenderer> ().sprite = Blank ("hand");
			main.PF_CoinUI = EngineHost.Asset ("Prefab/Coin_UI");

			GameObject upper = Make ("CanvasUpperfloor", "CanvasUpperfloor", 0, C, 0, cam);
			GameObject control = Make ("CanvasControl", "CanvasControl", 0, C, 0, cam);
			titleScreen title = upper.AddComponent<titleScreen> ();
			title.canvas_Upperfloor = upper.AddComponent<Canvas> ();
			title.canvas_Control = control.AddComponent<Canvas> ();
			// The inspector's PF_MenuHeart is the shop's yellow background.
			foreach (FieldInfo field in typeof (titleScreen).GetFields ())
				if (field.Name.StartsWith ("PF_"))
					field.SetValue (title, EngineHost.Asset ("Prefab/" + (field.Name == "PF_MenuHeart" ? "PF_ScreenMenuHeart" : field.Name)));

			for (int i = 1; i <= 6; i++) {
				GameObject text = Make ("Txt" + i, "Txt" + i, 0, C, 0, cam);
				text.AddComponent<TextMesh> ();
				text.AddComponent<Animation> ();
			}
			Make ("Score_Nb_Floors", "Score_Nb_Floors", 0, C + 23, 0, cam).AddComponent<TextMesh> ();
			Make ("Nom_Level", "Nom_Level", 0, C + 20, 0, cam).AddComponent<TextMesh> ();
			Make ("Score_Nb_Coins", "Score_Nb_Coins", 12, C + 25, 0, cam).AddComponent<TextMesh> ();
			Make ("Coin_UI", "Coin_UI", 9, C + 25, 0, cam).AddComponent<SpriteRenderer> ();
			GameObject start = Make ("Start_Zone", "Start_Zone", 0, C - 10, 0, cam);
			start.AddComponent<Image> ();
			start.AddComponent<Button> ();
			Zone (start, 6, 4);
			Make ("Start_Zone_Lil", "Start_Zone_Lil", 0, C - 14, 0, cam).AddComponent<Image> ();
			Make ("Plyr_Slct_Name", "Plyr_Slct_Name", 0, 10, -18, cam).AddComponent<Image> ().enabled = false;
			Make ("Perso_BoughtTxt", "Perso_BoughtTxt", 0, 8, -18, cam).AddComponent<Image> ().enabled = false;
			// Below the view: whatever the camera leaves behind enters it and is removed.
			GameObject kill = Make ("Kill_Zone", "Untagged", 0, C - 40, 0, cam);
			kill.transform.localScale = new Vector3 (60, 4, 1);
			kill.AddComponent<BoxCollider2D> ().isTrigger = true;
			kill.AddComponent<Rigidbody2D> ().gravityScale = 0;
			kill.AddComponent<DestroyObject> ();

			GameObject hero = Make ("Hero", "Hero", 0, 2.5f, -9);
			hero.layer = LayerMask.NameToLayer ("Hero");
			hero.transform.localScale = new Vector3 (2, 2, 1);
			hero.AddComponent<SpriteRenderer> ();
			hero.AddComponent<Rigidbody2D> ();
			hero.AddComponent<BoxCollider2D> ();
			hero.AddComponent<AudioSource> ();
			CollisionDetection collision = hero.AddComponent<CollisionDetection> ();
			Clips (collision);
			collision.PF_Cassage_Pic = EngineHost.Asset ("Prefab/PF_Cassage_Pic");
			collision.PF_Tonneau_Descendant = EngineHost.Asset ("Prefab/PF_Tonneau_Descendant");
			collision.spriteCassageScie = Blank ("cassage_scie");
			collision.spriteCassageTonneau = Blank ("cassage_tonneau");
			hero.AddComponent<heroCollider> ();

			Make ("IapInitier", "Untagged", 0, 0, 0).AddComponent<IapInitier> ();
		}

		//========================================================================== levels

		/// <summary>
		/// A level piece: a box of that size, a trigger or a solid one.
		/// </summary>
		static GameObject Piece (GameObject level, string tag, float x, float y, float width, float height, bool trigger = true, string layer = "Default")
		{
			GameObject piece = Make (tag, tag, x, y, 1, level);
			piece.transform.localScale = new Vector3 (width, height, 1);
			piece.layer = LayerMask.NameToLayer (layer);
			piece.AddComponent<BoxCollider2D> ().isTrigger = trigger;
			piece.AddComponent<SpriteRenderer> ();
			return piece;
		}

		/// <summary>
		/// A visual with no collider, which a bumper finds by tag and position to shake it.
		/// </summary>
		static void Visual (GameObject level, string tag, float x, float y)
		{
			Make (tag, tag, x, y, 1, level).AddComponent<SpriteRenderer> ();
		}

		/// <summary>
		/// Six one-way floors 6 apart (a jump rises about 7.9), a floor marker over each, the
		/// next-level marker on the first one, walls per floor and two coins: 36 high, as Main
		/// stacks them.
		/// </summary>
		static GameObject Skeleton (string name, bool walls)
		{
			GameObject level = Make (name, "Untagged", 0, 0, 0);
			for (int k = 0; k < 6; k++) {
				Piece (level, "OneWayPlatform", 0, 6 * k, 30, 1, true, "OneWay");
				Piece (level, "Next_Level_Reached", 0, 6 * k + 7.5f, 30, 1);
				if (walls) {
					Piece (level, "Wall", -15.5f, 6 * k + 3, 1, 6, false);
					Piece (level, "Wall", 15.5f, 6 * k + 3, 1, 6, false);
				}
			}
			Piece (level, "Next_Level", 0, 4.5f, 30, 1);
			Piece (level, "Piece", 8, 13.5f, 1, 1);
			Piece (level, "Piece", -8, 25.5f, 1, 1);
			return level;
		}

		static GameObject Hazards ()
		{
			GameObject level = Skeleton ("Hazards", true);
			Piece (level, "Star_Moving_To_The_Right", 5, 1.5f, 1, 1);
			Piece (level, "Pic", 9, 1, 1, 1);
			Piece (level, "Scie_Croco", 12, 1.5f, 1, 1);
			Piece (level, "Eclair_Off", -3, 1.5f, 1, 1);
			Piece (level, "Croco_Police", -6, 1.5f, 1, 1);
			Piece (level, "Eclair_On", -9, 1.5f, 1, 1);
			Piece (level, "Laser_On", -12, 1.5f, 1, 1);
			Piece (level, "Pic", 7, 7, 1, 1);
			return level;
		}

		static GameObject Bumpers ()
		{
			GameObject level = Skeleton ("Bumpers", true);
			float floor1 = 7.5f, floor4 = 25.5f;
			Piece (level, "Bumper_To_The_Left", 8, 1.5f, 1, 1);
			Visual (level, "Pink_Bumper", 8, 1.5f);
			Piece (level, "Bumper_To_The_Top", -6, 1.5f, 1, 1);
			Visual (level, "Pink_Bumper", -6, 1.5f);
			Piece (level, "Bumper_To_The_Right", -11, floor1, 1, 1);
			Visual (level, "Pink_Bumper", -11, floor1);
			// The orange bumpers' triggers sit 0.24 above their sprites.
			Piece (level, "Bumper_To_The_Top_2", 0, floor1 + 0.24f, 1, 1);
			Visual (level, "Bumper_X_2", 0, floor1);
			Piece (level, "Bumper_45_From_The_Right", 9, floor1, 1, 1);
			Piece (level, "Bumper_45_From_The_Left", 9, 13.5f, 1, 1);
			Piece (level, "Bumper_To_The_Top_3", 0, floor4 + 0.24f, 1, 1);
			Visual (level, "Bumper_X_2", -3.31f, floor4);
			Visual (level, "Bumper_X_2", 0.05f, floor4);
			Visual (level, "Bumper_X_2", 3.4f, floor4);
			return level;
		}

		static GameObject Barrels ()
		{
			GameObject level = Skeleton ("Barrels", true);
			Piece (level, "Star_Moving_To_The_Right", 5, 1.5f, 1, 1);
			Piece (level, "Untagged", 10, 12.25f, 2, 1, false, "Ground");
			// A barrel dropped on the ground block starts rolling left along floor 2.
			GameObject barrel = Piece (level, "Tonneau_Roulant_Vers_Gauche_Tombant", 10, 13.5f, 2, 2, false, "Tonneau");
			barrel.AddComponent<Rigidbody2D> ().gravityScale = 0;
			barrel.AddComponent<CollisionDetectionTonneau> ().PF_Tonneau_Descendant = EngineHost.Asset ("Prefab/PF_Tonneau_Descendant");
			GameObject centre = Make ("Centre_Tonneau", "Centre_Tonneau", 10, 13.5f, 1, barrel);
			centre.transform.localScale = new Vector3 (0.5f, 0.5f, 1);
			centre.AddComponent<BoxCollider2D> ().isTrigger = true;
			centre.AddComponent<CollisionDetectionTonneau> ().PF_Tonneau_Descendant = EngineHost.Asset ("Prefab/PF_Tonneau_Descendant");
			Piece (level, "Untagged", 0, 13.5f, 1, 1, true, "Collider_Haut_Echelle");
			Piece (level, "Untagged", 0, 7.5f, 1, 1, true, "Collider_Bas_Echelle");
			Piece (level, "Bumper_To_The_Left", 13, 7.5f, 1, 1);
			Piece (level, "Bumper_To_The_Right", -13, 7.5f, 1, 1);
			return level;
		}

		static GameObject Teleporters ()
		{
			GameObject level = Skeleton ("Teleporters", false);
			Piece (level, "Teleportation", -16.5f, 18, 1, 36);
			Piece (level, "Teleportation", 16.5f, 18, 1, 36);
			Piece (level, "Bumper_To_The_Left", 8, 1.5f, 1, 1);
			Visual (level, "Pink_Bumper", 8, 1.5f);
			return level;
		}

		//========================================================================== art

		/// <summary>
		/// The art paths the scripts load, with the numbers each family can reach.
		/// </summary>
		static void Art ()
		{
			foreach (string path in new [] { "GFX/Coeurs/tuto3", "GFX/Coeurs/tuto4", "GFX/x20", "GFX/x60", "GFX/x120",
				"GFX/bouton_buy", "GFX/bouton_sonon", "GFX/bouton_sonoff", "GFX/elevator_button", "GFX/elevator_button2",
				"GFX/elevator_button3", "GFX/menu_white", "GFX/starter" })
				EngineHost.ArtPaths.Add (path);
			for (int n = 0; n <= 5; n++)
				foreach (string family in new [] { "GFX/Coeurs/recep", "GFX/Coeurs/coeur", "GFX/Coeurs/phcoeur", "GFX/prix" })
					EngineHost.ArtPaths.Add (family + n);
			for (int n = 2; n <= 9; n++)
				EngineHost.ArtPaths.Add ("GFX/box" + n);
			// Browsing past either end of the carousel loads heroes -1, 0, 36 and 37.
			for (int n = -1; n <= 37; n++) {
				EngineHost.ArtPaths.Add ("GFX/Personnages/hero" + n);
				EngineHost.ArtPaths.Add ("GFX/Personnages/heron" + n);
			}
		}
	}
}
