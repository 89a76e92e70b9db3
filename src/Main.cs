using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// The camera's game script. It starts each run (also on the Start broadcast after a restart or a
/// retry), reads the taps, walks the hero, follows it with the camera, spawns the levels and
/// routes the menu messages that the other scripts broadcast to the camera.
/// </summary>
[System.Serializable]
public class Main : MonoBehaviour
{
	public AudioClip soundUpperBox;
	public AudioClip soundRetryBox;
	public AudioClip soundPubBox;
	public AudioClip soundTadaa;
	public AudioClip soundOut;
	public AudioClip soundIN;
	/// <summary>
	/// The "tap here" hand of the title screen.
	/// </summary>
	public GameObject hand;
	/// <summary>
	/// Put back under the camera when a restart has destroyed the coin icon.
	/// </summary>
	public GameObject PF_CoinUI;

	/// <summary>
	/// Every level is built this tall, so the next one starts where the last one ends.
	/// </summary>
	const float levelHeight = 36;
	const float starPowerDuration = 5;

	GameObject hero;
	Rigidbody2D body;
	TextMesh floorsText;
	TextMesh coinsText;
	bool firstStart = true;
	bool paused;
	Vector3 heroStart;
	Vector3 cameraStart;
	Vector3 coinUIOffset;
	float starPowerEnd;
	float nextLevelY;
	string levelName;
	List<GameObject> levels = new List<GameObject> ();

	void Start ()
	{
		Physics2D.gravity = new Vector2 (0, GlobalGameData.gravityY);
		hero = GameObject.FindGameObjectWithTag ("Hero");
		body = hero.GetComponent<Rigidbody2D> ();
		if (firstStart) {
			firstStart = false;
			heroStart = hero.transform.position;
			cameraStart = transform.position;
			coinUIOffset = GameObject.FindGameObjectWithTag ("Coin_UI").transform.position - cameraStart;
			floorsText = GameObject.FindGameObjectWithTag ("Score_Nb_Floors").GetComponent<TextMesh> ();
			coinsText = GameObject.FindGameObjectWithTag ("Score_Nb_Coins").GetComponent<TextMesh> ();
			GlobalGameData.gamecount = PlayerPrefs.GetInt ("gamenumber");
			GlobalGameData.gamepubcount = PlayerPrefs.GetInt ("gamepubnbr");
		}
		transform.position = cameraStart;
		hero.transform.position = heroStart;
		body.velocity = Vector2.zero;
		body.gravityScale = 1;
		hero.GetComponent<SpriteRenderer> ().sprite = Art ("GFX/Personnages/hero" + PlayerPrefs.GetInt ("Lst_Plyr_ID"), 473, 512);
		paused = false;
		Time.timeScale = GlobalGameData.timeScale;
		GlobalGameData.playerDirection = 2;
		GlobalGameData.playerHasTheStarPower = false;
		GlobalGameData.nbDelayedJumps = 0;
		GlobalGameData.triggerSpawnNextLevel = 0;
		GlobalGameData.triggerNextLevelReached = 0;
		SpawnFirstLevel ();

		// Receptacles are reloaded at each new game; a retry spends one banked heart instead.
		if (GlobalGameData.Retry_value == 1) {
			PlayerPrefs.SetInt ("coeurs", PlayerPrefs.GetInt ("coeurs") - 1);
			GlobalGameData.scoreNbFloors = GlobalGameData.scoreNbFloorsInCurrentRetryLevel;
		} else {
			PlayerPrefs.SetInt ("coeurs", PlayerPrefs.GetInt ("hearts"));
			GlobalGameData.scoreNbFloors = 0;
		}
		GlobalGameData.scoreNbCoins = PlayerPrefs.GetInt ("nb_coins");
		floorsText.text = GlobalGameData.scoreNbFloors.ToString ();
		coinsText.text = GlobalGameData.scoreNbCoins.ToString ();
		GameObject.FindGameObjectWithTag ("Nom_Level").GetComponent<TextMesh> ().text = "Top: " + PlayerPrefs.GetInt ("highscore");
		if (GameObject.FindGameObjectWithTag ("Coin_UI") == null) {
			GameObject coinUI = (GameObject)Instantiate (PF_CoinUI, transform.position + coinUIOffset, Quaternion.Euler (0, 0, 0));
			coinUI.transform.parent = transform;
		}

		titleScreen title = Title ();
		// After a restart or a retry, the light blue screen they faded in fades out on the title.
		if (GameObject.FindGameObjectWithTag ("Fond_Retry") != null)
			title.fadeOUTFondRetry ();
		title.displayFondTitre ();
		title.displayTitre ();
		title.displayMenuStart ();
		title.displayStartControl ();
		DisplayHearts ();
		MoveHand ();
		GlobalGameData.gameState = 0;
		GlobalGameData.Menu = 1;
		GlobalGameData.MainorRetry = 0;
		GlobalGameData.interrupt = 1;
	}

	void Update ()
	{
		if (GlobalGameData.gameState == -1)
			GlobalGameData.gameState = 0;
		if (Input.GetMouseButtonDown (0))
			Tap ();
		if (GlobalGameData.gameState == 1 && !paused)
			Run ();
	}

	void Tap ()
	{
		Collider2D hit = Physics2D.OverlapPoint (Camera.main.ScreenToWorldPoint (Input.mousePosition));
		string zone = hit == null ? "" : hit.tag;
		if (paused) {
			paused = false;
			Time.timeScale = GlobalGameData.timeScale;
			Title ().hidePauseBIG ();
			Title ().displayPauseHUD ();
		} else if (GlobalGameData.gameState == 1) {
			if (zone == "Button_Pause") {
				paused = true;
				Time.timeScale = 0;
				Title ().hidePauseHUD ();
				Title ().displayPauseBIG ();
			} else if (body.gravityScale == 0) {
				Jump ();
			} else {
				// In the air: the jump is kept for the landing.
				GlobalGameData.nbDelayedJumps++;
			}
		} else if (zone == "MsgZone") {
			Message (hit.gameObject.name);
		} else if (zone == "Button_Settings" || zone == "Button_SettingsRetry") {
			onSettingsButtonClick ();
		} else if (GlobalGameData.Menu == 1 && GlobalGameData.gameState == 0) {
			if (zone == "Start_Zone")
				StartRun ();
			else if (zone == "Button_PlayerSelect")
				Open<GameContentPlayerSelect> ("PF_MenuSlctPlyr").PlayerSelect ();
		} else if (GlobalGameData.Menu == 2) {
			GameContentPlayerSelect select = Menu<GameContentPlayerSelect> ("PF_MenuSlctPlyr");
			if (zone == "Plyr_Slct_Rght")
				select.PlayerSelectRight ();
			else if (zone == "Plyr_Slct_Lft")
				select.PlayerSelectLeft ();
			else if (zone == "Button_StartPlyrSlct") {
				PlayerPrefs.SetInt ("Lst_Plyr_ID", GlobalGameData.Heros_Count);
				select.ExitPlayerMenu ();
			} else if (zone == "Exit_MenuPlayer")
				select.ExitPlayerMenu ();
		} else if (zone.StartsWith ("Button_Settings") || zone == "Exit_Settings") {
			// Routed by the buttons themselves: the share screen is Menu 4 too.
			GameContentSettings settings = Menu<GameContentSettings> ("PF_MenuSettings");
			if (zone == "Button_Settings1")
				settings.StartCoroutine (settings.RestoreButton ());
			else if (zone == "Button_Settings2")
				settings.CreditsButton ();
			else if (zone == "Button_Settings3") {
				AudioListener.volume = AudioListener.volume == 0 ? 1 : 0;
				settings.MuteButton ();
			} else if (zone == "Button_Settings4")
				Menu_Heart ();
			else if (zone == "Exit_Settings")
				settings.ExitSettings ();
		} else if (GlobalGameData.Menu == 5 && zone == "Exit_Credits") {
			Menu<GameContentSettings> ("PF_MenuSettings").ExitCredits ();
		} else if (GlobalGameData.Menu == 10 && zone == "Tuto_Zone") {
			Menu<GameContentCadoBoxTuto> ("PF_MenuTuto").TutoButton ();
		}
	}

	/// <summary>
	/// The message zones share one tag; the prefab they were made from tells them apart.
	/// </summary>
	void Message (string name)
	{
		if (name.StartsWith ("PF_MsgZoneRestore")) {
			BroadcastMessage ("MsgRestoreButton");
		} else if (name.StartsWith ("PF_MsgZoneNetwork")) {
			BroadcastMessage ("MsgNetworkFailed");
		} else {
			Title ().hideMessageBox ();
			GlobalGameData.BuyHeart_interrupt = 0;
			Title ().displayBuy_ExitButton ();
		}
	}

	void StartRun ()
	{
		if (levelName != GlobalGameData.startLevel)
			SpawnFirstLevel ();
		titleScreen title = Title ();
		title.hideFondTitre ();
		title.hideTitre ();
		title.hideMenuStart ();
		title.hideStartControl ();
		HideHand ();
		title.displayPauseHUD ();
		GlobalGameData.gameState = 1;
		GlobalGameData.Menu = 0;
		// The gift timer counts the games only once it has been set at the first game over.
		if (GlobalGameData.gamecount > 0) {
			GlobalGameData.gamecount++;
			PlayerPrefs.SetInt ("gamenumber", GlobalGameData.gamecount);
		}
		GlobalGameData.gamepubcount++;
		PlayerPrefs.SetInt ("gamepubnbr", GlobalGameData.gamepubcount);
	}

	void Run ()
	{
		Vector3 position = hero.transform.position;
		position.x += (GlobalGameData.playerDirection == 1 ? -1 : 1) * GlobalGameData.constantSpeed * Time.deltaTime * 60;
		hero.transform.position = position;
		if (body.gravityScale == 0) {
			// Landed: a bumper's sideways push ends, and a jump kept in the air is made now.
			body.velocity = new Vector2 (0, body.velocity.y);
			if (GlobalGameData.nbDelayedJumps > 0) {
				GlobalGameData.nbDelayedJumps--;
				Jump ();
			}
		}

		Vector3 cameraPosition = transform.position;
		if (position.y - heroStart.y > cameraPosition.y - cameraStart.y) {
			cameraPosition.y = cameraStart.y + position.y - heroStart.y;
			transform.position = cameraPosition;
		}

		if (GlobalGameData.triggerSpawnNextLevel == 1) {
			GlobalGameData.triggerSpawnNextLevel = 0;
			SpawnLevel ();
		}
		if (GlobalGameData.triggerNextLevelReached == 1) {
			GlobalGameData.triggerNextLevelReached = 0;
			GlobalGameData.scoreNbFloors++;
			floorsText.text = GlobalGameData.scoreNbFloors.ToString ();
			// Reach floor 25 to unlock Shop: the first receptacle comes with the tutorial.
			if (GlobalGameData.scoreNbFloors == 25 && PlayerPrefs.GetInt ("hearts") == 0) {
				PlayerPrefs.SetInt ("hearts", 1);
				GameContentCadoBoxTuto tuto = Open<GameContentCadoBoxTuto> ("PF_MenuTuto");
				tuto.StartCoroutine (tuto.Tuto ());
			}
		}
		coinsText.text = GlobalGameData.scoreNbCoins.ToString ();
		if (GlobalGameData.playerHasTheStarPower && Time.time > starPowerEnd)
			GlobalGameData.playerHasTheStarPower = false;
	}

	void Jump ()
	{
		body.velocity = new Vector2 (body.velocity.x, GlobalGameData.jumpForce);
	}

	void SpawnFirstLevel ()
	{
		foreach (GameObject level in levels)
			Destroy (level);
		levels.Clear ();
		levelName = GlobalGameData.startLevel;
		nextLevelY = 0;
		SpawnLevel ();
	}

	void SpawnLevel ()
	{
		levels.Add ((GameObject)Instantiate (Resources.Load ("Levels/" + levelName), new Vector3 (0, nextLevelY, 0), Quaternion.Euler (0, 0, 0)));
		nextLevelY += levelHeight;
	}

	void DisplayHearts ()
	{
		Title ().displayHeartsHUD ();
		// A HUD hidden in this frame is still there until the frame ends, so every copy is set.
		foreach (GameObject counter in GameObject.FindGameObjectsWithTag ("Recep_Counter"))
			counter.GetComponent<Image> ().sprite = Art ("GFX/Coeurs/recep" + PlayerPrefs.GetInt ("hearts"), 512, 111);
		foreach (GameObject counter in GameObject.FindGameObjectsWithTag ("Heart_Counter"))
			counter.GetComponent<Image> ().sprite = Art ("GFX/Coeurs/coeur" + PlayerPrefs.GetInt ("coeurs"), 512, 111);
	}

	Sprite Art (string path, float width, float height)
	{
		return Sprite.Create ((Texture2D)Resources.Load (path), new Rect (0, 0, width, height), new Vector2 (0.5f, 0.5f));
	}

	titleScreen Title ()
	{
		return GameObject.FindGameObjectWithTag ("CanvasUpperfloor").GetComponent<titleScreen> ();
	}

	T Menu<T> (string tag) where T : Component
	{
		return GameObject.FindGameObjectWithTag (tag).GetComponent<T> ();
	}

	/// <summary>
	/// Menus come from Resources, as the scripts load PF_MenuCallBack, and live under the camera
	/// so that its broadcasts reach them.
	/// </summary>
	T Open<T> (string name) where T : Component
	{
		GameObject menu = GameObject.FindGameObjectWithTag (name);
		if (menu == null) {
			menu = (GameObject)Instantiate (Resources.Load ("Prefab/" + name), new Vector3 (0, transform.position.y, 7), Quaternion.Euler (0, 0, 0));
			menu.transform.parent = transform;
		}
		return menu.GetComponent<T> ();
	}

	//========================================================================== messages of the run

	void ReceiverFunction (string message)
	{
		if (GlobalGameData.gameState != 1)
			return;
		Debug.Log (message);
		GlobalGameData.gameState = 2;
		body.velocity = Vector2.zero;
		body.gravityScale = 0;
		Title ().hidePauseHUD ();
		GlobalGameData.RetryorMenu = 0;
		GameContentGameOver gameOver = Open<GameContentGameOver> ("PF_MenuGameOver");
		gameOver.StartCoroutine (gameOver.GameOver ());
	}

	void ReceiverFunctionHeroDidCatchAStar (string message)
	{
		GlobalGameData.playerHasTheStarPower = true;
		starPowerEnd = Time.time + starPowerDuration;
	}

	void ReceiverFunctionHeroDidHitVerticalBumper (string message)
	{
		Face ();
	}

	void ReceiverFunctionHeroDidHitTeleportationCollider (string message)
	{
		Face ();
	}

	/// <summary>
	/// Turns the hero's sprite toward playerDirection (1 left, 2 right).
	/// </summary>
	void Face ()
	{
		Vector3 scale = hero.transform.localScale;
		scale.x = Mathf.Abs (scale.x) * (GlobalGameData.playerDirection == 1 ? -1 : 1);
		hero.transform.localScale = scale;
	}

	void MoveHand ()
	{
		Vector3 position = GameObject.FindGameObjectWithTag ("Start_Zone").transform.position;
		hand.transform.position = new Vector3 (position.x + 2, position.y - 2, position.z - 1);
		hand.GetComponent<SpriteRenderer> ().enabled = true;
	}

	void HideHand ()
	{
		hand.GetComponent<SpriteRenderer> ().enabled = false;
	}

	void PlaysoundUpperBox () { GetComponent<AudioSource> ().PlayOneShot (soundUpperBox); }
	void PlaysoundRetryBox () { GetComponent<AudioSource> ().PlayOneShot (soundRetryBox); }
	void PlaysoundPubBox () { GetComponent<AudioSource> ().PlayOneShot (soundPubBox); }
	void PlaysoundTadaa () { GetComponent<AudioSource> ().PlayOneShot (soundTadaa); }
	void PlaysoundOut () { GetComponent<AudioSource> ().PlayOneShot (soundOut); }
	void Play_SoundIN () { GetComponent<AudioSource> ().PlayOneShot (soundIN); }

	//========================================================================== menu messages

	void onSettingsButtonClick ()
	{
		Open<GameContentSettings> ("PF_MenuSettings").SettingsMenu ();
	}

	void Menu_Heart ()
	{
		Open<GameContentMenuHeart> ("PF_MenuHeart").Menu_HeartButton ();
	}

	void exitMenu_Heart () { Menu<GameContentMenuHeart> ("PF_MenuHeart").exitMenu_HeartButton (); }
	void buyHeart () { Menu<GameContentMenuHeart> ("PF_MenuHeart").buyHeartButton (); }
	void buyHearts () { Menu<GameContentMenuHeart> ("PF_MenuHeart").buyHeartsButton (); }

	void elevator ()
	{
		GameContentElevator menu = Open<GameContentElevator> ("PF_MenuElevator");
		menu.StartCoroutine (menu.elevator2 ());
	}

	void onElevatorButtonClick ()
	{
		GameContentElevator menu = Menu<GameContentElevator> ("PF_MenuElevator");
		menu.StartCoroutine (menu.ElevatorButton ());
	}

	void onExitElevator () { Menu<GameContentElevator> ("PF_MenuElevator").ExitElevator (); }

	void quitElevator ()
	{
		GameContentElevator menu = Menu<GameContentElevator> ("PF_MenuElevator");
		menu.StartCoroutine (menu.quitElevatorButton ());
	}

	/// <summary>
	/// The gift can be opened only once it has arrived, when game over shows its box.
	/// </summary>
	void onCadeauBoxClick ()
	{
		if (GameObject.FindGameObjectWithTag ("Box_CadoBox") != null)
			Open<GameContentCadoBoxTuto> ("PF_MenuTuto").CadeauBox ();
	}

	/// <summary>
	/// The boxes are picked on the gift screen (Menu 6); the game-over copy of box A only shows
	/// that the gift has arrived.
	/// </summary>
	void onBoxAClick () { if (GlobalGameData.Menu == 6) Gift ().StartCoroutine (Gift ().BoxA ()); }
	void onBoxBClick () { if (GlobalGameData.Menu == 6) Gift ().StartCoroutine (Gift ().BoxB ()); }
	void onBoxCClick () { if (GlobalGameData.Menu == 6) Gift ().StartCoroutine (Gift ().BoxC ()); }

	GameContentCadoBoxTuto Gift ()
	{
		return Menu<GameContentCadoBoxTuto> ("PF_MenuTuto");
	}

	void Share () { Menu<GameContentGameOver> ("PF_MenuGameOver").ShareButton (); }
	void ShareTweet () { Menu<GameContentGameOver> ("PF_MenuGameOver").ShareTweetButton (); }
	void ShareFB () { Menu<GameContentGameOver> ("PF_MenuGameOver").ShareFBButton (); }
	void ExitShare () { Menu<GameContentGameOver> ("PF_MenuGameOver").ExitShareButton (); }
	void onRestartButtonClick () { Menu<GameContentGameOver> ("PF_MenuGameOver").RestartButton (); }

	void showLeaderboard ()
	{
		Social.ShowLeaderboardUI ();
	}

	/// <summary>
	/// The rewarded ad: its answer comes back to PF_MenuCallBack as PubWatched or PubFailed.
	/// </summary>
	void AddsButtonClick ()
	{
		if (GlobalGameData.interrupt != 1)
			return;
		GlobalGameData.interrupt = 0;
		GameContentCallBack callBack = Open<GameContentCallBack> ("PF_MenuCallBack");
		if (Network.TestConnection () != ConnectionTesterStatus.Error)
			Instantiate (Resources.Load ("Prefab/PF_Ads"), new Vector3 (0, 0, 7), Quaternion.Euler (0, 0, 0));
		else
			callBack.PubNetworkFailed ();
	}
}
