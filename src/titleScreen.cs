/*
 * Builds and tears down the game's menu, shop and HUD screens at runtime. Each display method
 * instantiates inspector-assigned prefabs at offsets from the main camera's y, parents them to one
 * of two canvases and shifts them to fixed z values. The matching hide method finds each piece
 * again with GameObject.FindGameObjectWithTag and destroys it. No references are kept between
 * calls, so tags are the only link between a display and its hide. FindGameObjectWithTag returns a
 * single active match, so a hide removes one instance per tag even if its display ran twice. A few
 * methods create nothing: they switch Image or Button components on scene objects, or tint
 * existing images through CrossFadeColor.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

[System.Serializable]
public class titleScreen : MonoBehaviour {

	public GlobalGameData globalGameData;

	//Canvas
	public Canvas canvas_Upperfloor;
	/// <summary>
	/// Second parent canvas: the *Zone prefabs, message zones, share buttons, start-menu buttons,
	/// retry backdrop and title overlay are parented here, while most art and the other buttons go
	/// on canvas_Upperfloor.
	/// </summary>
	public Canvas canvas_Control;

	//Prefabs
	public GameObject PF_TamponRecord;
	/// <summary>
	/// Every display call instantiates fresh copies of these prefabs. Each field a method uses must
	/// be assigned in the inspector before that method runs, because Instantiate throws on a null
	/// original.
	/// </summary>
	public GameObject PF_Highscore;
	public GameObject PF_Tuto;
	public GameObject PF_TutoZone;
	public GameObject PF_Pause;
	/// <summary>
	/// Three display methods copy this prefab. The price hearts and the tutorial heart are retagged
	/// so each hide finds only its own copy. The copy from displayHeartsHUD keeps the prefab's tag,
	/// which hideHeartsHUD looks up as 'Recep_Counter'.
	/// </summary>
	public GameObject PF_RecepCounter;
	public GameObject PF_ScreenBlack;
	/// <summary>
	/// Shared backdrop for the credits, settings, heart shop and player menu. Their hides and
	/// hideFondJaune all look it up as 'ScreenMenuHeart' and take the first match, so with two of
	/// these screens open a hide may remove the other screen's backdrop.
	/// </summary>
	public GameObject PF_MenuHeart;
	public GameObject PF_MenuPlayer;
	public GameObject PF_Settings;
	public GameObject PF_ExitSettings;

	public GameObject PF_Start;
	public GameObject PF_StartPlyr;
	public GameObject PF_StartElevator;
	public GameObject PF_Buy;

	public GameObject PF_ExitPlyr;
	public GameObject PF_PlyrRght;
	public GameObject PF_PlyrLft;
	public GameObject PF_ExitCredits;
	public GameObject PF_ExitElevator;
	public GameObject PF_ExitMenuHeart;

	public GameObject PF_GameCenter;
	public GameObject PF_Share;

	public GameObject PF_BoxPub;
	public GameObject PF_BoxCado;
	public GameObject PF_BoxCadoZone;
	public GameObject PF_BoxPerso;
	public GameObject PF_ElevatorButton;
	public GameObject PF_AddHeart;
	public GameObject PF_AddHearts;
	public GameObject PF_Settings1;
	public GameObject PF_Settings2;
	public GameObject PF_Settings3;
	public GameObject PF_Settings4;
	public GameObject PF_Holder;
	/// <summary>
	/// All wheels in displayElevator and displayMenuPlayer are copies of this prefab. Only the big
	/// wheels keep the prefab's tag; the others are retagged (wheel2, wheel_prv, wheel_nxt2 and so
	/// on) so hideMenuPlayer can reach each one separately.
	/// </summary>
	public GameObject PF_Wheel1;

	public GameObject PF_HeartCounter;
	public GameObject PF_AnimCoin1;
	public GameObject PF_AnimCoin2;
	public GameObject PF_AnimCoin3;
	public GameObject PF_BoxA;
	public GameObject PF_BoxB;
	public GameObject PF_BoxC;
	public GameObject PF_BoxBleu1;
	public GameObject PF_BoxBleu1Zone;
	public GameObject PF_BoxBleu2Zone;
	public GameObject PF_BoxBleu2;
	public GameObject PF_Cado1;
	public GameObject PF_Cado2;
	public GameObject PF_Cado3;
	public GameObject PF_Elevator;
	public GameObject PF_Fleche;
	public GameObject PF_FondBox;
	public GameObject PF_FondElevator;
	public GameObject PF_FondTitre;
	public GameObject PF_IconPlay;
	public GameObject PF_ImgBest;
	public GameObject PF_ImgFlash;
	public GameObject PF_ImgKaddy;
	public GameObject PF_PiecePub;
	public GameObject PF_PorteElevator;
	public GameObject PF_RecepCounter2;
	public GameObject PF_RetryBox;
	public GameObject PF_RetryBoxZone;
	public GameObject PF_RetryKaddyZone;
	public GameObject PF_RetryHeart;
	public GameObject PF_Titre;
	public GameObject PF_Tilt;
	public GameObject PF_MsgZone;
	public GameObject PF_MsgZoneRestore;
	public GameObject PF_MsgZoneNetwork;
	public GameObject PF_Tweet;
	public GameObject PF_FB;
	public GameObject PF_ExitShare;

//=========================================================================================================================

	public void fadeOUTFondRetry ()
	{
		// Tints the 'Fond_Retry' image toward transparent white over 1 second. ignoreTimeScale
		// true lets the fade run while the game is paused, and useAlpha true lets the 0 alpha take
		// effect. The object is not destroyed, so hideRetry_Screen is still needed. If no active
		// object has the tag, GetComponent is called on null and throws NullReferenceException.
		GameObject obj_Fond = null;

		Color col = new Color(1.0f,1.0f,1.0f,0.0f);

		obj_Fond = GameObject.FindGameObjectWithTag("Fond_Retry");
		obj_Fond.GetComponent<Image>().CrossFadeColor(col,1.0f,true,true);

	}

	public void fadeOUTFondTitre ()
	{
		// Same fade as fadeOUTFondRetry, applied to the 'Image_Title' background and quicker (0.6
		// s); it only changes the tint and leaves the object in place.
		GameObject obj_Fond = null;
		Color col = new Color(1.0f,1.0f,1.0f,0.0f);

		obj_Fond = GameObject.FindGameObjectWithTag("Image_Title");
		obj_Fond.GetComponent<Image>().CrossFadeColor(col,0.6f,true,true);

	}

	public void fadeINFondTitre ()
	{
		// Returns the title background to full alpha in 0.1 s, which undoes fadeOUTFondTitre.
		// CrossFadeColor tints the canvas renderer, so this target multiplies the Image's own
		// color rather than replacing it.
		GameObject obj_Fond = null;
		Color col = new Color(0.0f,0.8f,0.9f,1.0f);

		obj_Fond = GameObject.FindGameObjectWithTag("Image_Title");
		obj_Fond.GetComponent<Image>().CrossFadeColor(col,0.1f,true,true);

	}

//=========================================================================================================================

	public void displayStartControl ()
	{
		// Shows the start control without creating anything: it re-enables the Image and Button of
		// the scene objects tagged 'Start_Zone' and 'Start_Zone_Lil'. A disabled Button receives
		// no pointer events, so the control reacts to clicks only between this call and
		// hideStartControl.
		GameObject obj_Start = null;
		GameObject obj_Lil = null;


		obj_Start = GameObject.FindGameObjectWithTag("Start_Zone");

		obj_Start.GetComponent<Image>().enabled = true;
		obj_Start.GetComponent<Button>().enabled = true;


		obj_Lil = GameObject.FindGameObjectWithTag("Start_Zone_Lil");

		obj_Lil.GetComponent<Image>().enabled = true;


	}

	public void hideStartControl ()
	{
		GameObject obj_Start = null;
		GameObject obj_Lil = null;


		obj_Start = GameObject.FindGameObjectWithTag("Start_Zone");

		// Only the components are switched off and the GameObjects stay active.
		// FindGameObjectWithTag finds only active objects, so deactivating the objects instead
		// would make displayStartControl's lookups return null and throw.
		obj_Start.GetComponent<Image>().enabled = false;
		obj_Start.GetComponent<Button>().enabled = false;


		obj_Lil = GameObject.FindGameObjectWithTag("Start_Zone_Lil");

		obj_Lil.GetComponent<Image>().enabled = false;
	}

//=========================================================================================================================

	public void displayCredits ()
	{
		// Backdrop and exit are spawned at the camera's y, so the screen appears wherever the
		// camera has scrolled. Each is parented first, which keeps its world position, and then
		// given a fixed world z.
		GameObject obj_Back = null;
		GameObject obj_Exit = null;

		obj_Back = (GameObject) Instantiate(PF_MenuHeart, new Vector3(0,(Camera.main.transform.position.y),0), Quaternion.Euler(0, 0, 0));
		obj_Back.transform.parent = canvas_Upperfloor.transform;

		// Zeroing z before subtracting makes the result absolute. The backdrop always ends at z
		// -9, whatever z Instantiate or parenting left.
		Vector3 tmpPos = obj_Back.transform.position;
		tmpPos.z = 0;
		obj_Back.transform.position = tmpPos;

		Vector3 test_2 = obj_Back.transform.position;
		test_2.z -= 9;
		obj_Back.transform.position = test_2;

		// The exit sits 22 above the camera's y at x -12.2, the same place the settings and
		// player-menu exits use. After the next two steps it ends at z -18.
		obj_Exit = (GameObject) Instantiate(PF_ExitCredits, new Vector3(-12.2f, (Camera.main.transform.position.y + 22),0), Quaternion.Euler(0, 0, 180));
		obj_Exit.transform.parent = canvas_Upperfloor.transform;

		Vector3 tmpPos2 = obj_Exit.transform.position;
		tmpPos2.z = 0;
		obj_Exit.transform.position = tmpPos2;

		Vector3 test_4 = obj_Exit.transform.position;
		test_4.z -= 18;
		obj_Exit.transform.position = test_4;

		// hideCredits finds this button only through this tag, so the tag must be set here
		// whatever the prefab carries.
		obj_Exit.tag = "Exit_Credits";



	}

	public void hideHighscore ()
	{
		// Removes the banner and stamp made by displayHighscore. If this runs within 0.5 s of that
		// coroutine starting, the stamp does not exist yet. The coroutine keeps running and spawns
		// it afterwards.
		GameObject obj_Banner = null;
		GameObject obj_Tampon = null;

		obj_Banner = GameObject.FindGameObjectWithTag("Highscore");
		obj_Tampon = GameObject.FindGameObjectWithTag("Record");

		Destroy(obj_Banner);
		Destroy(obj_Tampon);
	}

	public IEnumerator displayHighscore ()
	{
		// This is a coroutine and must be started with StartCoroutine. Calling it directly only
		// builds the iterator and spawns nothing.
		GameObject obj_Banner = null;
		GameObject obj_Tampon = null;
		obj_Banner = (GameObject) Instantiate(PF_Highscore, new Vector3(0,(Camera.main.transform.position.y),0), Quaternion.Euler(0, 0, 0)); //Coordinate of the prefab in the scene
		obj_Banner.transform.parent = canvas_Upperfloor.transform;

		// WaitForSeconds counts scaled time, so with Time.timeScale at 0 the stamp does not appear
		// until time runs again.
		yield return new WaitForSeconds (0.5f);

		// The stamp lands 11.5 left of centre and 3.5 above the camera's y. Neither object gets a
		// z change, so both keep the z 0 they were spawned with.
		obj_Tampon = (GameObject) Instantiate(PF_TamponRecord, new Vector3(-11.5f,(Camera.main.transform.position.y + 3.5f),0), Quaternion.Euler(0, 0, 0)); //Coordinate of the prefab in the scene
		obj_Tampon.transform.parent = canvas_Upperfloor.transform;

	}

	public void hideCredits()
	{
		// Destroys the 'ScreenMenuHeart' backdrop and the credits exit. Destroy takes effect at
		// the end of the frame, so a lookup later in the same frame can still find them.
		GameObject obj_Back = null;
		GameObject obj_Exit = null;

		obj_Back = GameObject.FindGameObjectWithTag("ScreenMenuHeart");
		Destroy(obj_Back);

		obj_Exit = GameObject.FindGameObjectWithTag("Exit_Credits");
		Destroy(obj_Exit); //On détruit l'objet en question
	}

	public void hideSettingsExit()
	{
		// Only the exit is removed here; the backdrop and the four settings buttons stay until
		// hideSettings.
		GameObject obj_Exit = null;

		obj_Exit = GameObject.FindGameObjectWithTag("Exit_Settings");
		Destroy(obj_Exit); //On détruit l'objet en question
	}

	public void displaySettingsExit()
	{
		// Spawns the settings exit at the credits exit's position and z -18 but sets no tag.
		// hideSettingsExit and hideSettings therefore depend on the prefab itself carrying
		// 'Exit_Settings'.
		GameObject obj_Exit = null;

		obj_Exit = (GameObject) Instantiate(PF_ExitSettings, new Vector3(-12.2f, (Camera.main.transform.position.y + 22),0), Quaternion.Euler(0, 0, 180));
		obj_Exit.transform.parent = canvas_Upperfloor.transform;

		Vector3 tmpPos2 = obj_Exit.transform.position;
		tmpPos2.z = 0;
		obj_Exit.transform.position = tmpPos2;

		Vector3 test_4 = obj_Exit.transform.position;
		test_4.z -= 18;
		obj_Exit.transform.position = test_4;

	}
	public void displaySettings()
	{
		// Lays out four buttons in a 2×2 grid around the camera, with columns at x -6.8 and 6.8
		// and rows 5.5 above and 10.6 below camera y. All four end at z -18, against the
		// backdrop's -9. The exit comes from displaySettingsExit, which has to be called
		// separately.
		GameObject obj_Back = null;
		GameObject obj_Music = null;
		GameObject obj_SFX = null;
		GameObject obj_Mail = null;
		GameObject obj_Instr = null;

		obj_Back = (GameObject) Instantiate(PF_MenuHeart, new Vector3(0,(Camera.main.transform.position.y),0), Quaternion.Euler(0, 0, 0));
		obj_Back.transform.parent = canvas_Upperfloor.transform;

		Vector3 tmpPos = obj_Back.transform.position;
		tmpPos.z = 0;
		obj_Back.transform.position = tmpPos;

		Vector3 test_2 = obj_Back.transform.position;
		test_2.z -= 9;
		obj_Back.transform.position = test_2;


		// Example: with the camera at y 40 this button is spawned at (-6.8, 45.5) and then moved
		// to z -18. The other three follow the same steps.
		obj_Music = (GameObject) Instantiate(PF_Settings1, new Vector3(-6.8f, (Camera.main.transform.position.y + 5.5f),0), Quaternion.Euler(0f, 0f, 0f));
		obj_Music.transform.parent = canvas_Upperfloor.transform;
	
		
		Vector3 tmpPos2 = obj_Music.transform.position;
		tmpPos2.z = 0;
		obj_Music.transform.position = tmpPos2;

		Vector3 test_4 = obj_Music.transform.position;
		test_4.z -= 18;
		obj_Music.transform.position = test_4;


		obj_SFX = (GameObject) Instantiate(PF_Settings2, new Vector3(6.8f, (Camera.main.transform.position.y + 5.5f),0), Quaternion.Euler(0f, 0f, 0f));
		obj_SFX.transform.parent = canvas_Upperfloor.transform;

		Vector3 tmpPos3 = obj_SFX.transform.position;
		tmpPos3.z = 0;
		obj_SFX.transform.position = tmpPos3;

		Vector3 test_6 = obj_SFX.transform.position;
		test_6.z -= 18;
		obj_SFX.transform.position = test_6;


		obj_Mail = (GameObject) Instantiate(PF_Settings3, new Vector3(-6.8f, (Camera.main.transform.position.y - 10.6f),0), Quaternion.Euler(0f, 0f, 0f));
		obj_Mail.transform.parent = canvas_Upperfloor.transform;

		Vector3 tmpPos4 = obj_Mail.transform.position;
		tmpPos4.z = 0;
		obj_Mail.transform.position = tmpPos4;

		Vector3 test_8 = obj_Mail.transform.position;
		test_8.z -= 18;
		obj_Mail.transform.position = test_8;

		obj_Instr = (GameObject) Instantiate(PF_Settings4, new Vector3(6.8f, (Camera.main.transform.position.y - 10.6f),0), Quaternion.Euler(0f, 0f, 0f));
		obj_Instr.transform.parent = canvas_Upperfloor.transform;

		Vector3 tmpPos5 = obj_Instr.transform.position;
		tmpPos5.z = 0;
		obj_Instr.transform.position = tmpPos5;

		Vector3 test_10 = obj_Instr.transform.position;
		test_10.z -= 18;
		obj_Instr.transform.position = test_10;




	}
	public void hideSettings()
	{
		// Removes the backdrop, the exit and all four buttons. displaySettings never retags the
		// buttons, so these lookups rely on the prefabs' own tags 'Button_Settings1' to
		// 'Button_Settings4'.
		GameObject obj_Back = null;
		GameObject obj_Exit = null;
		GameObject obj_Music = null;
		GameObject obj_SFX = null;
		GameObject obj_Mail = null;
		GameObject obj_Instr = null;

		obj_Back = GameObject.FindGameObjectWithTag("ScreenMenuHeart");
		Destroy(obj_Back);

		obj_Exit = GameObject.FindGameObjectWithTag("Exit_Settings");
		Destroy(obj_Exit); //On détruit l'objet en question

		obj_Music = GameObject.FindGameObjectWithTag("Button_Settings1");
		Destroy(obj_Music);

		obj_SFX = GameObject.FindGameObjectWithTag("Button_Settings2");
		Destroy(obj_SFX);

		obj_Mail = GameObject.FindGameObjectWithTag("Button_Settings3");
		Destroy(obj_Mail);

		obj_Instr = GameObject.FindGameObjectWithTag("Button_Settings4");
		Destroy(obj_Instr);
	}

//=========================================================================================================================

	public void displayRetry_Screen()
	{
		// Reuses the title background prefab as the retry backdrop. Its z ends at -8, and it is
		// retagged 'Fond_Retry' so that fadeOUTFondRetry and hideRetry_Screen reach it and the
		// 'Image_Title' searches do not.
		GameObject obj_Fond = null;

		obj_Fond = (GameObject) Instantiate(PF_FondTitre, new Vector3(0,(Camera.main.transform.position.y ),0), Quaternion.Euler(0, 0, 0));
		Vector3 test_2 = obj_Fond.transform.position;
		test_2.z -= 8;
		obj_Fond.transform.position = test_2;

		if(obj_Fond.transform.position.z == 12){
			Vector3 test_4 = obj_Fond.transform.position;
			test_4.z -= 10;
			obj_Fond.transform.position = test_4;
		}

		obj_Fond.tag = "Fond_Retry";

		// This copy is parented to canvas_Control, while displayFondTitre's copy goes on
		// canvas_Upperfloor. Parenting keeps the world position, so parenting after the z shift
		// does not change where it ends up.
		obj_Fond.transform.parent = canvas_Control.transform;

	}

	public void hideRetry_Screen()
	{
		GameObject obj_Back = null;

		obj_Back = GameObject.FindGameObjectWithTag("Fond_Retry");
		Destroy(obj_Back);
	}

//=========================================================================================================================

	public void displayElevator_Button()
	{
		// Adds the elevator's start button 17 below camera y and its exit 21.7 above at x -12.2,
		// both left at z 0. Each is tagged here so hideElevator_Button can find it regardless of
		// the prefabs' own tags.
		GameObject obj_Start = null;
		GameObject obj_Exit = null;

		obj_Start = (GameObject) Instantiate(PF_StartElevator, new Vector3(0,(Camera.main.transform.position.y - 17),0), Quaternion.Euler(0, 0, 0));
		obj_Start.transform.parent = canvas_Upperfloor.transform;
		obj_Start.tag = "Start_Elevator";

		

		obj_Exit = (GameObject) Instantiate(PF_ExitElevator, new Vector3(-12.2f, (Camera.main.transform.position.y + 21.7f),0), Quaternion.Euler(0, 0, -180));
		obj_Exit.transform.parent = canvas_Upperfloor.transform;

		obj_Exit.tag = "Exit_Elevator";


	}

	public void hideElevator_Button()
	{
		GameObject obj_Back = null;
		GameObject obj_Exit = null;

		obj_Back = GameObject.FindGameObjectWithTag("Start_Elevator");
		Destroy(obj_Back);

		obj_Exit = GameObject.FindGameObjectWithTag("Exit_Elevator");
		Destroy(obj_Exit); //On détruit l'objet en question
	}

	public void displayPlyrElevator()
	{
		// Puts a flash image over the camera at z -16. No tag is set, so hidePlyrElevator finds it
		// through the prefab's 'Image_Flash' tag.
		GameObject obj_Screen = null;

		obj_Screen = (GameObject) Instantiate(PF_ImgFlash, new Vector3(0,(Camera.main.transform.position.y),0), Quaternion.Euler(0, 0, 0));
		obj_Screen.transform.parent = canvas_Upperfloor.transform;

		Vector3 tmpPos = obj_Screen.transform.position;
		tmpPos.z -= 16;
		obj_Screen.transform.position = tmpPos;

	}

	public void hidePlyrElevator()
	{
		GameObject obj_Screen = null;

		obj_Screen = GameObject.FindGameObjectWithTag("Image_Flash");
		Destroy(obj_Screen);
	}

	/// <summary>
	/// Builds the elevator scene back to front by z. Background -10, elevator panel -16, wheel and
	/// holder -12 (5 - 17), doors and elevator -12 (6 - 18), arrow -11 (6 - 17), and the button at 0.
	/// </summary>
	public void displayElevator()
	{
		// Every piece is placed relative to the camera's y. The two doors sit 9 above it at x
		// -3.16 and 2.63, either side of the elevator image at centre.
		GameObject obj_BG = null;
		GameObject obj_FondEl = null;
		GameObject obj_Wheel1 = null;
		GameObject obj_Wheel2 = null;
		GameObject obj_Holder = null;
		GameObject obj_PorteEl = null;
		GameObject obj_PorteEl2 = null;
		GameObject obj_Elev = null;
		GameObject obj_Elev_Arrow = null;
		GameObject obj_Button = null;

		//FOND DU HAUT
		obj_BG = (GameObject) Instantiate(PF_FondTitre, new Vector3(0,(Camera.main.transform.position.y),0), Quaternion.Euler(0, 0, 0));
		obj_BG.transform.parent = canvas_Upperfloor.transform;

		Vector3 tmpPos = obj_BG.transform.position;
		tmpPos.z -= 10;
		obj_BG.transform.position = tmpPos;

		//FOND DE L'ELEVATOR
		obj_FondEl = (GameObject) Instantiate(PF_FondElevator, new Vector3(0,(Camera.main.transform.position.y + 8),0), Quaternion.Euler(0, 0, 0));
		obj_FondEl.transform.parent = canvas_Upperfloor.transform;

		Vector3 tmpPos2 = obj_FondEl.transform.position;
		tmpPos2.z -= 16;
		obj_FondEl.transform.position = tmpPos2;

		//LA BOULE
		obj_Wheel1 = (GameObject) Instantiate(PF_Wheel1, new Vector3(-2.56f, (Camera.main.transform.position.y + 2.85f),5), Quaternion.Euler(0, 0, 0));
		obj_Wheel1.transform.parent = canvas_Upperfloor.transform;

		// The scale is set after parenting, so 0.5 is relative to the canvas. The second wheel and
		// the holder become children of this wheel and inherit that 0.5.
		Vector3 testscalepos1 = obj_Wheel1.transform.localScale;
		testscalepos1.x = 0.5f;
		obj_Wheel1.transform.localScale = testscalepos1;

		Vector3 testscalepos2 = obj_Wheel1.transform.localScale;
		testscalepos2.y = 0.5f;
		obj_Wheel1.transform.localScale = testscalepos2;

		Vector3 tmpPos5 = obj_Wheel1.transform.position;
		tmpPos5.z -= 17;
		obj_Wheel1.transform.position = tmpPos5;

		obj_Wheel2 = (GameObject) Instantiate(PF_Wheel1, new Vector3(2.45f, (Camera.main.transform.position.y + 2.85f),5), Quaternion.Euler(0, 0, 0));
		// Parented to the first wheel, not the canvas, so it moves, turns and scales with it. The
		// local scale of 1 below gives it the same size as its parent.
		obj_Wheel2.transform.parent = obj_Wheel1.transform;

		// displayMenuPlayer gives its own second wheel this same tag. If both screens are up, the
		// 'wheel2' lookup in hideMenuPlayer returns only one of them.
		obj_Wheel2.tag = "wheel2";

		Vector3 testscalepos3 = obj_Wheel2.transform.localScale;
		testscalepos3.x = 1;
		obj_Wheel2.transform.localScale = testscalepos3;

		Vector3 testscalepos4 = obj_Wheel2.transform.localScale;
		testscalepos4.y = 1;
		obj_Wheel2.transform.localScale = testscalepos4;

		Vector3 tmpPos6 = obj_Wheel2.transform.position;
		tmpPos6.z -= 17;
		obj_Wheel2.transform.position = tmpPos6;

		// Multiplying by Euler(0, 0, 45) adds 45° about z to the rotation left after parenting.
		// Starting from 0°, the second wheel ends at 45°.
		obj_Wheel2.transform.rotation = obj_Wheel2.transform.rotation * Quaternion.Euler(0, 0, 45);



		//LE HOLDER DU HÉRO 
		obj_Holder = (GameObject) Instantiate(PF_Holder, new Vector3(0,(Camera.main.transform.position.y + 7),5), Quaternion.Euler(0, 0, 0));
		// As a child of the first wheel, the holder tagged 'Perso_Zoom' swings around with any
		// rotation applied to that wheel.
		obj_Holder.transform.parent = obj_Wheel1.transform;

		obj_Holder.tag = "Perso_Zoom";

		Vector3 tmpPos4 = obj_Holder.transform.position;
		tmpPos4.z -= 17;
		obj_Holder.transform.position = tmpPos4;



		//PORTE ELEVATOR
		obj_PorteEl = (GameObject) Instantiate(PF_PorteElevator, new Vector3(-3.16f, (Camera.main.transform.position.y + 9),6), Quaternion.Euler(0, 0, 0));
		obj_PorteEl.transform.parent = canvas_Upperfloor.transform;

		Vector3 tmpPos9 = obj_PorteEl.transform.position;
		tmpPos9.z -= 18;
		obj_PorteEl.transform.position = tmpPos9;

		obj_PorteEl2 = (GameObject) Instantiate(PF_PorteElevator, new Vector3(2.63f, (Camera.main.transform.position.y + 9),6), Quaternion.Euler(0, 0, 0));
		// Only the second door is retagged. The first keeps the prefab's tag for hideElevator's
		// 'Porte_elevator' lookup, and the separate tag stops both lookups from matching the same
		// door.
		obj_PorteEl2.tag = "Porte_elevator2";

		obj_PorteEl2.transform.parent = canvas_Upperfloor.transform;

		Vector3 tmpPos2_8 = obj_PorteEl2.transform.position;
		tmpPos2_8.z -= 18;
		obj_PorteEl2.transform.position = tmpPos2_8;


		//ELEVATOR
		obj_Elev = (GameObject) Instantiate(PF_Elevator, new Vector3(0,(Camera.main.transform.position.y),6), Quaternion.Euler(0, 0, 0));
		obj_Elev.transform.parent = canvas_Upperfloor.transform;

		Vector3 tmpPos_8 = obj_Elev.transform.position;
		tmpPos_8.z -= 18;
		obj_Elev.transform.position = tmpPos_8;

		//ARROW
		obj_Elev_Arrow = (GameObject) Instantiate(PF_Fleche, new Vector3(- 0.13f,(Camera.main.transform.position.y + 20.9f),6), Quaternion.Euler(0, 0, 0));
		obj_Elev_Arrow.transform.parent = canvas_Upperfloor.transform;

		Vector3 tmpPos7 = obj_Elev_Arrow.transform.position;
		tmpPos7.z -= 17;
		obj_Elev_Arrow.transform.position = tmpPos7;

		//ENGINE
		obj_Button = (GameObject) Instantiate(PF_ElevatorButton, new Vector3(-0.21f,(Camera.main.transform.position.y - 9.76f),0), Quaternion.Euler(0, 0, 0));
		obj_Button.transform.parent = canvas_Upperfloor.transform;


	}

	public void hideElevator()
	{
		// All six objects are found before any is destroyed. Destroy only takes effect at frame
		// end, so the order of the destroy calls below makes no difference.
		GameObject obj_Back = null;
		GameObject obj_Porte = null;
		GameObject obj_Porte2 = null;
		GameObject obj_Elev = null;
		GameObject obj_Elev_Arrow = null;
		GameObject obj_Button = null;

		obj_Back = GameObject.FindGameObjectWithTag("Fond_elevator");
		obj_Porte = GameObject.FindGameObjectWithTag("Porte_elevator");
		obj_Porte2 = GameObject.FindGameObjectWithTag("Porte_elevator2");
		obj_Elev = GameObject.FindGameObjectWithTag("Image_elevator");
		obj_Elev_Arrow = GameObject.FindGameObjectWithTag("Elev_Arrow");
		obj_Button = GameObject.FindGameObjectWithTag("Button_elevator");

		Destroy(obj_Back); //On détruit l'objet en question
		Destroy(obj_Porte);
		Destroy(obj_Porte2);
		Destroy(obj_Elev);
		Destroy(obj_Elev_Arrow);
		Destroy(obj_Button);
	}
//=========================================================================================================================

	public void displayHeart_Prices()
	{
		// Builds two price rows, the upper at 6.84 and the lower at 19 below camera y. Each row
		// pairs a blue box on canvas_Upperfloor with a zone on canvas_Control at the same x, y and
		// z, so the zone overlays the box exactly. Each row also gets a heart icon and an add
		// button.
		GameObject obj_Back = null;
		GameObject obj_Back2 = null;
		GameObject obj_Back3 = null;
		GameObject obj_Back4 = null;
		GameObject obj_Heart1 = null;
		GameObject obj_Heart2 = null;
		GameObject obj_Add = null;
		GameObject obj_Adds = null;
		GameObject obj_ImgBest = null;

		//BOX BLEUE HAUTE
		obj_Back = (GameObject) Instantiate(PF_BoxBleu1, new Vector3(0,(Camera.main.transform.position.y - 6.84f),0), Quaternion.Euler(0, 0, 0));
		obj_Back.transform.parent = canvas_Upperfloor.transform;

		Vector3 tmpPos_1 = obj_Back.transform.position;
		tmpPos_1.z -= 16;
		obj_Back.transform.position = tmpPos_1;

		obj_Back2 = (GameObject) Instantiate(PF_BoxBleu1Zone, new Vector3(0,(Camera.main.transform.position.y - 6.84f),0), Quaternion.Euler(0, 0, 0));
		obj_Back2.transform.parent = canvas_Control.transform;

		Vector3 tmpPos_2 = obj_Back2.transform.position;
		tmpPos_2.z -= 16;
		obj_Back2.transform.position = tmpPos_2;

		//BOX BLEUE BASSE

		obj_Back3 = (GameObject) Instantiate(PF_BoxBleu2, new Vector3(0,(Camera.main.transform.position.y - 19f),0), Quaternion.Euler(0, 0, 0));
		obj_Back3.transform.parent = canvas_Upperfloor.transform;

		Vector3 tmpPos_3 = obj_Back3.transform.position;
		tmpPos_3.z -= 16;
		obj_Back3.transform.position = tmpPos_3;

		obj_Back4 = (GameObject) Instantiate(PF_BoxBleu2Zone, new Vector3(0,(Camera.main.transform.position.y - 19f),0), Quaternion.Euler(0, 0, 0));
		obj_Back4.transform.parent = canvas_Control.transform;

		Vector3 tmpPos_4 = obj_Back4.transform.position;
		tmpPos_4.z -= 16;
		obj_Back4.transform.position = tmpPos_4;

		//HEART1
		obj_Heart1 = (GameObject) Instantiate(PF_RecepCounter, new Vector3(4,(Camera.main.transform.position.y - 7f),5), Quaternion.Euler(0, 0, 0));
		obj_Heart1.transform.parent = canvas_Upperfloor.transform;
		
		// Setting local scale to 1 after parenting discards the scale Unity computed to keep world
		// size. The heart then takes the canvas's own scale.
		Vector3 tmpPos6 = obj_Heart1.transform.localScale;
		tmpPos6.x = 1;
		obj_Heart1.transform.localScale = tmpPos6;

		Vector3 tmpPos2_6 = obj_Heart1.transform.localScale;
		tmpPos2_6.y = 1;
		obj_Heart1.transform.localScale = tmpPos2_6;

		// Retagged so hideHeart_Prices can tell this heart apart from the second heart and from
		// the HUD counter, which come from the same prefab.
		obj_Heart1.tag = "Imageheart1";

		// The heart was spawned at z 5, so the -10 shift leaves it at z -5, while the boxes end at
		// -16.
		Vector3 tmpPos5 = obj_Heart1.transform.position;
		tmpPos5.z -= 10;
		obj_Heart1.transform.position = tmpPos5;

		obj_Heart2 = (GameObject) Instantiate(PF_RecepCounter, new Vector3(4,(Camera.main.transform.position.y - 19),5), Quaternion.Euler(0, 0, 0));
		obj_Heart2.transform.parent = canvas_Upperfloor.transform;
		
		Vector3 tmpPos7 = obj_Heart2.transform.localScale;
		tmpPos7.x = 1;
		obj_Heart2.transform.localScale = tmpPos7;

		Vector3 tmpPos2_7 = obj_Heart2.transform.localScale;
		tmpPos2_7.y = 1;
		obj_Heart2.transform.localScale = tmpPos2_7;

		obj_Heart2.tag = "Imageheart2";

		Vector3 tmpPos8 = obj_Heart2.transform.position;
		tmpPos8.z -= 10;
		obj_Heart2.transform.position = tmpPos8;

		//BOUTON ADD 1
		obj_Add = (GameObject) Instantiate(PF_AddHeart, new Vector3(7.89f,(Camera.main.transform.position.y - 6.94f),0), Quaternion.Euler(0, 0, 0));
		// The add buttons keep z 0 and their prefab tags, which are looked up as 'Button_AddHeart'
		// and 'Button_AddHearts'. The lower button sits at 22.7 below camera y, under its box at
		// 19.
		obj_Add.transform.parent = canvas_Upperfloor.transform;

		//BOUTON ADD 2
		obj_Adds = (GameObject) Instantiate(PF_AddHearts, new Vector3(7.89f,(Camera.main.transform.position.y - 22.7f),0), Quaternion.Euler(0, 0, 0));
		obj_Adds.transform.parent = canvas_Upperfloor.transform;

		//IMG BEST OFFER
		obj_ImgBest = (GameObject) Instantiate(PF_ImgBest, new Vector3(8f,(Camera.main.transform.position.y - 16f),0), Quaternion.Euler(0, 0, 0));
		obj_ImgBest.transform.parent = canvas_Upperfloor.transform;

		Vector3 tmpPos_9 = obj_ImgBest.transform.position;
		tmpPos_9.z -= 10;
		obj_ImgBest.transform.position = tmpPos_9;
	}

	public void hideHeart_Prices()
	{
		// The two zones are looked up as 'Plyr_Slct_Zone' and 'Settings_Zone', tags that
		// displayHeart_Prices never sets. Their removal therefore depends on the zone prefabs
		// carrying those tags.
		GameObject obj_Back = null;
		GameObject obj_Back2 = null;
		GameObject obj_Back3 = null;
		GameObject obj_Back4 = null;
		GameObject obj_Heart1 = null;
		GameObject obj_Heart2 = null;
		GameObject obj_Add = null;
		GameObject obj_Adds = null;
		GameObject obj_ImgBest = null;

		obj_Back = GameObject.FindGameObjectWithTag("Boxbleu1");
		Destroy(obj_Back); //On détruit l'objet en question

		obj_Back3 = GameObject.FindGameObjectWithTag("Boxbleu2");
		Destroy(obj_Back3);

		obj_Back2 = GameObject.FindGameObjectWithTag("Plyr_Slct_Zone");
		Destroy(obj_Back2);

		obj_Back4 = GameObject.FindGameObjectWithTag("Settings_Zone");
		Destroy(obj_Back4);

		obj_Heart1 = GameObject.FindGameObjectWithTag("Imageheart1");
		Destroy(obj_Heart1);

		obj_Add = GameObject.FindGameObjectWithTag("Button_AddHeart");
		Destroy(obj_Add);

		obj_Heart2 = GameObject.FindGameObjectWithTag("Imageheart2");
		Destroy(obj_Heart2);

		obj_Adds = GameObject.FindGameObjectWithTag("Button_AddHearts");
		Destroy(obj_Adds);

		obj_ImgBest = GameObject.FindGameObjectWithTag("Image_Best");
		Destroy(obj_ImgBest);
	}

//=========================================================================================================================
	
	public void displayOrderProcess()
	{
		GameObject obj_Back = null;

		// Reuses the upper blue box as a centred message backdrop: retagged 'MsgBox', shifted to z
		// -10 and scaled to 1.5 in x and y after parenting. displayMessageBox and
		// displayMessageBoxRestore build the same backdrop.
		obj_Back = (GameObject) Instantiate(PF_BoxBleu1, new Vector3(0,(Camera.main.transform.position.y),0), Quaternion.Euler(0, 0, 0));
		obj_Back.transform.parent = canvas_Upperfloor.transform;

		Vector3 tmpPos_1 = obj_Back.transform.position;
		tmpPos_1.z -= 10;
		obj_Back.transform.position = tmpPos_1;

		obj_Back.tag = "MsgBox";

		Vector3 tmpPos2 = obj_Back.transform.localScale;
		tmpPos2.x = 1.5f;
		obj_Back.transform.localScale = tmpPos2;

		Vector3 tmpPos3 = obj_Back.transform.localScale;
		tmpPos3.y = 1.5f;
		obj_Back.transform.localScale = tmpPos3;
	}

	public void hideOrderProcess()
	{
		// Removes one 'MsgBox'. If the order backdrop and a message box are both up, this code
		// does not determine which of them goes.
		GameObject obj_Back = null;

		obj_Back = GameObject.FindGameObjectWithTag("MsgBox");
		Destroy(obj_Back); //On détruit l'objet en question
	}

	public void displayMsgNetwork()
	{
		
		
		// Adds only the network message zone on canvas_Control, at camera y and z -10, without the
		// 'MsgBox' backdrop that the other message methods create.
		GameObject obj_Back2 = null;

		

		obj_Back2 = (GameObject) Instantiate(PF_MsgZoneNetwork, new Vector3(0,(Camera.main.transform.position.y),0), Quaternion.Euler(0, 0, 0));
		obj_Back2.transform.parent = canvas_Control.transform;

		Vector3 tmpPos_2 = obj_Back2.transform.position;
		tmpPos_2.z -= 10;
		obj_Back2.transform.position = tmpPos_2;
	}

	public void hideMsgNetwork()
	{
		GameObject obj_Back = null;
		GameObject obj_Back2 = null;

		// Besides one 'MsgBox', removes the zone through the shared 'MsgZone' lookup, the same
		// search hideMessageBox and hideMessageBoxRestore use.
		obj_Back	= GameObject.FindGameObjectWithTag("MsgBox");
		Destroy(obj_Back);

		obj_Back2 	= GameObject.FindGameObjectWithTag("MsgZone");
		Destroy(obj_Back2);
	}

	public void displayMessageBoxRestore()
	{
		// Builds the same backdrop as displayMessageBox; only the zone prefab differs. Example:
		// with the camera at y 40, both backdrop and zone are centred at (0, 40) with z -10.
		GameObject obj_Back 	= null;
		GameObject obj_Back2 	= null;

		obj_Back = (GameObject) Instantiate(PF_BoxBleu1, new Vector3(0,(Camera.main.transform.position.y),0), Quaternion.Euler(0, 0, 0));
		obj_Back.transform.parent = canvas_Upperfloor.transform;

		Vector3 tmpPos_1 = obj_Back.transform.position;
		tmpPos_1.z -= 10;
		obj_Back.transform.position = tmpPos_1;

		obj_Back.tag = "MsgBox";

		Vector3 tmpPos2 = obj_Back.transform.localScale;
		tmpPos2.x = 1.5f;
		obj_Back.transform.localScale = tmpPos2;

		Vector3 tmpPos3 = obj_Back.transform.localScale;
		tmpPos3.y = 1.5f;
		obj_Back.transform.localScale = tmpPos3;

		obj_Back2 = (GameObject) Instantiate(PF_MsgZoneRestore, new Vector3(0,(Camera.main.transform.position.y),0), Quaternion.Euler(0, 0, 0));
		obj_Back2.transform.parent = canvas_Control.transform;

		Vector3 tmpPos_2 = obj_Back2.transform.position;
		tmpPos_2.z -= 10;
		obj_Back2.transform.position = tmpPos_2;
	}

	public void hideMessageBoxRestore()
	{
		GameObject obj_Back = null;
		GameObject obj_Back2 = null;

		obj_Back = GameObject.FindGameObjectWithTag("MsgBox");
		Destroy(obj_Back); //On détruit l'objet en question

		obj_Back2 = GameObject.FindGameObjectWithTag("MsgZone");
		Destroy(obj_Back2);
	}

	public void displayMessageBox()
	{
		// The backdrop goes on canvas_Upperfloor and the zone on canvas_Control at the same x, y
		// and z, so the zone overlays the scaled box.
		GameObject obj_Back 	= null;
		GameObject obj_Back2 	= null;

		obj_Back = (GameObject) Instantiate(PF_BoxBleu1, new Vector3(0,(Camera.main.transform.position.y),0), Quaternion.Euler(0, 0, 0));
		obj_Back.transform.parent = canvas_Upperfloor.transform;

		Vector3 tmpPos_1 = obj_Back.transform.position;
		tmpPos_1.z -= 10;
		obj_Back.transform.position = tmpPos_1;

		obj_Back.tag = "MsgBox";

		Vector3 tmpPos2 = obj_Back.transform.localScale;
		tmpPos2.x = 1.5f;
		obj_Back.transform.localScale = tmpPos2;

		Vector3 tmpPos3 = obj_Back.transform.localScale;
		tmpPos3.y = 1.5f;
		obj_Back.transform.localScale = tmpPos3;

		obj_Back2 = (GameObject) Instantiate(PF_MsgZone, new Vector3(0,(Camera.main.transform.position.y),0), Quaternion.Euler(0, 0, 0));
		obj_Back2.transform.parent = canvas_Control.transform;

		Vector3 tmpPos_2 = obj_Back2.transform.position;
		tmpPos_2.z -= 10;
		obj_Back2.transform.position = tmpPos_2;
	}

	public void hideMessageBox()
	{
		GameObject obj_Back 	= null;
		GameObject obj_Back2 	= null;

		obj_Back = GameObject.FindGameObjectWithTag("MsgBox");
		Destroy(obj_Back); //On détruit l'objet en question

		obj_Back2 = GameObject.FindGameObjectWithTag("MsgZone");
		Destroy(obj_Back2);
	}

	public void displayShareBox()
	{

		// Opens the share screen. The black backdrop stays at z 0, and the Tweet and FB buttons
		// sit 4.82 either side of centre, 1.5 above camera y, at z -18.
		GameObject obj_Back = null;
		GameObject obj_Tweet = null;
		GameObject obj_FB = null;
		GameObject obj_Exit = null;

		// hideShareBox finds this backdrop as 'ScreenMenuPause', the same lookup hidePauseBIG uses
		// for its black screen. With both screens up, either hide may take either backdrop.
		obj_Back = (GameObject) Instantiate(PF_ScreenBlack, new Vector3(0,(Camera.main.transform.position.y) ,0), Quaternion.Euler(0, 0, 0));
		obj_Back.transform.parent = canvas_Upperfloor.transform;


		obj_Tweet = (GameObject) Instantiate(PF_Tweet, new Vector3(-4.82f,(Camera.main.transform.position.y + 1.5f),0), Quaternion.Euler(0, 0, 0));
		obj_Tweet.transform.parent = canvas_Control.transform;

		Vector3 tmpPos_9 = obj_Tweet.transform.position;
		tmpPos_9.z -= 18;
		obj_Tweet.transform.position = tmpPos_9;

		obj_FB = (GameObject) Instantiate(PF_FB, new Vector3(4.82f,(Camera.main.transform.position.y + 1.5f),0), Quaternion.Euler(0, 0, 0));
		obj_FB.transform.parent = canvas_Control.transform;

		Vector3 tmpPos_10 = obj_FB.transform.position;
		tmpPos_10.z -= 18;
		obj_FB.transform.position = tmpPos_10;


		obj_Exit = (GameObject) Instantiate(PF_ExitShare, new Vector3(-12.2f, (Camera.main.transform.position.y + 15),0), Quaternion.Euler(0, 0, -180));
		obj_Exit.transform.parent = canvas_Control.transform;

		Vector3 tmpPos6 = obj_Exit.transform.position;
		// Here z is set to -18 outright rather than shifted. The exit was spawned at z 0, so the
		// result matches the other exits.
		tmpPos6.z = -18;
		obj_Exit.transform.position = tmpPos6;
	}

	public void hideShareBox()
	{
		GameObject obj_Back = null;
		GameObject obj_Tweet = null;
		GameObject obj_FB = null;
		GameObject obj_Exit = null;

		obj_Back = GameObject.FindGameObjectWithTag("ScreenMenuPause");
		Destroy(obj_Back); //On détruit l'objet en question

		obj_Tweet = GameObject.FindGameObjectWithTag("Tweet");
		Destroy(obj_Tweet);

		obj_FB = GameObject.FindGameObjectWithTag("FB");
		Destroy(obj_FB);

		obj_Exit = GameObject.FindGameObjectWithTag("ExitShare");
		Destroy(obj_Exit);
	}

	public void displayBuy_Hearts()
	{

		// Opens the heart shop: the 'ScreenMenuHeart' backdrop at z -10, the PF_ImgKaddy image
		// 19.5 above camera y at z -20, and the second receptacle counter 4 above at z -17. The
		// exit comes from a separate call, displayBuy_ExitButton.
		GameObject obj_Back = null;
		GameObject obj_ImgKaddy = null;
		GameObject obj_RCounter = null;


		obj_Back = (GameObject) Instantiate(PF_MenuHeart, new Vector3(0,(Camera.main.transform.position.y) ,0), Quaternion.Euler(0, 0, 0));
		obj_Back.transform.parent = canvas_Upperfloor.transform;

		Vector3 tmpPos_1 = obj_Back.transform.position;
		tmpPos_1.z -= 10;
		obj_Back.transform.position = tmpPos_1;


		obj_ImgKaddy = (GameObject) Instantiate(PF_ImgKaddy, new Vector3(0,(Camera.main.transform.position.y + 19.5f),0), Quaternion.Euler(0, 0, 0));
		obj_ImgKaddy.transform.parent = canvas_Upperfloor.transform;

		Vector3 tmpPos_2 = obj_ImgKaddy.transform.position;
		tmpPos_2.z -= 20;
		obj_ImgKaddy.transform.position = tmpPos_2;

		obj_RCounter = (GameObject) Instantiate(PF_RecepCounter2, new Vector3(0,(Camera.main.transform.position.y + 4),0), Quaternion.Euler(0, 0, 0));
		obj_RCounter.transform.parent = canvas_Upperfloor.transform;

		Vector3 tmpPos_3 = obj_RCounter.transform.position;
		tmpPos_3.z -= 17;
		obj_RCounter.transform.position = tmpPos_3;

	}

	public void displayBuy_ExitButton()
	{
		// Places the shop exit where the other exits go, but at z -10 rather than -18, and tags it
		// 'Exit_Menu_Hearts' for hideBuy_ExitButton.
		GameObject obj_Exit = null;

		obj_Exit = (GameObject) Instantiate(PF_ExitMenuHeart, new Vector3(-12.2f, (Camera.main.transform.position.y + 22),0), Quaternion.Euler(0, 0, -180));
		obj_Exit.transform.parent = canvas_Upperfloor.transform;

		Vector3 tmpPos3 = obj_Exit.transform.position;
		tmpPos3.z -= 10;
		obj_Exit.transform.position = tmpPos3;

		obj_Exit.tag = "Exit_Menu_Hearts";
	}

	public void hideBuy_ExitButton()
	{
		GameObject obj_Exit = null;

		obj_Exit = GameObject.FindGameObjectWithTag("Exit_Menu_Hearts");
		Destroy(obj_Exit); //On détruit l'objet en question
	}

	public void hideBuy_Hearts()
	{

		// Mirrors displayBuy_Hearts but leaves the exit to hideBuy_ExitButton. The image and
		// counter are found by their prefab tags 'Image_Kaddy' and 'Recep_Counter2'.
		GameObject obj_Back = null;
		GameObject obj_ImgKaddy = null;
		GameObject obj_RCounter = null;


		obj_Back = GameObject.FindGameObjectWithTag("ScreenMenuHeart");
		Destroy(obj_Back); //On détruit l'objet en question

		obj_ImgKaddy = GameObject.FindGameObjectWithTag("Image_Kaddy");
		Destroy(obj_ImgKaddy); //On détruit l'objet en question

		obj_RCounter = GameObject.FindGameObjectWithTag("Recep_Counter2");
		Destroy(obj_RCounter); //On détruit l'objet en question

	}

//=========================================================================================================================
	
	public void displayCanvasBox()
	{		

		// Builds the gift screen: a backdrop at z -10, then three columns at about x -9, -0.4 and
		// 8. Each column has a gift and a coin animation 2.3 below camera y at z -16, and a box
		// 3.9 below at z -17.
		GameObject obj_Back = null;
		GameObject obj_Cado = null;
		GameObject obj_CadoHalo = null;
		GameObject obj_CadoWind = null;
		GameObject obj_CadoBox = null;
		GameObject obj_CadoPerso = null;
		GameObject obj_BoxA = null;
		GameObject obj_BoxB = null;
		GameObject obj_BoxC = null;

		obj_Back = (GameObject) Instantiate(PF_FondBox, new Vector3(0,(Camera.main.transform.position.y) ,0), Quaternion.Euler(0, 0, 0));
		obj_Back.transform.parent = canvas_Upperfloor.transform;
		Vector3 tmpPos_1 = obj_Back.transform.position;
		tmpPos_1.z -= 10;
		obj_Back.transform.position = tmpPos_1;

		//CADEAU 1 HORS JEU
		obj_Cado = (GameObject) Instantiate(PF_Cado1, new Vector3(-9.12f,(Camera.main.transform.position.y - 2.3f),0), Quaternion.Euler(0, 0, 0));
		obj_Cado.transform.parent = canvas_Upperfloor.transform;
		Vector3 tmpPos_3 = obj_Cado.transform.position;
		tmpPos_3.z -= 16;
		obj_Cado.transform.position = tmpPos_3;

		obj_CadoHalo = (GameObject) Instantiate(PF_AnimCoin1, new Vector3(-10.46f,(Camera.main.transform.position.y - 2.25f),0), Quaternion.Euler(0, 0, 0));
		obj_CadoHalo.transform.parent = canvas_Upperfloor.transform;
		Vector3 test_5 = obj_CadoHalo.transform.position;
		test_5.z -= 16;
		obj_CadoHalo.transform.position = test_5;

	
		//CADEAU 2 VIDE
		obj_CadoWind = (GameObject) Instantiate(PF_Cado2, new Vector3(-0.4f,(Camera.main.transform.position.y - 2.3f),0), Quaternion.Euler(0, 0, 0));
		obj_CadoWind.transform.parent = canvas_Upperfloor.transform;
		Vector3 tmpPos_6 = obj_CadoWind.transform.position;
		tmpPos_6.z -= 16;
		obj_CadoWind.transform.position = tmpPos_6;

		obj_CadoBox = (GameObject) Instantiate(PF_AnimCoin2, new Vector3(-1.68f,(Camera.main.transform.position.y - 2.35f),0), Quaternion.Euler(0, 0, 0));
		obj_CadoBox.transform.parent = canvas_Upperfloor.transform;
		Vector3 test_8 = obj_CadoBox.transform.position;
		test_8.z -= 16;
		obj_CadoBox.transform.position = test_8;


		//CADEAU 3 OUT
		obj_CadoPerso = (GameObject) Instantiate(PF_Cado3, new Vector3(7.9f,(Camera.main.transform.position.y - 2.3f),0), Quaternion.Euler(0, 0, 0));
		obj_CadoPerso.transform.parent = canvas_Upperfloor.transform;
		Vector3 test_10 = obj_CadoPerso.transform.position;
		test_10.z -= 16;
		obj_CadoPerso.transform.position = test_10;

		// obj_CadoHalo is reused for the third coin and nothing reads it again. hideCanvasBox
		// looks the coins up separately as 'Anim_Coin1', 'Anim_Coin2' and 'Anim_Coin3'.
		obj_CadoHalo = (GameObject) Instantiate(PF_AnimCoin3, new Vector3(6.62f,(Camera.main.transform.position.y - 2.3f),0), Quaternion.Euler(0, 0, 0));
		obj_CadoHalo.transform.parent = canvas_Upperfloor.transform;
		Vector3 test_6 = obj_CadoHalo.transform.position;
		test_6.z -= 16;
		obj_CadoHalo.transform.position = test_6;

		//BOX ET ZONE A
		obj_BoxA = (GameObject) Instantiate(PF_BoxA, new Vector3(-9.1f,(Camera.main.transform.position.y - 3.9f),0), Quaternion.Euler(0, 0, 0)); //Coordinate of the prefab in the scene
		obj_BoxA.transform.parent = canvas_Upperfloor.transform;
		Vector3 tmpPos_4 = obj_BoxA.transform.position;
		tmpPos_4.z -= 17;
		obj_BoxA.transform.position = tmpPos_4;

		//BOX ET ZONE B
		obj_BoxB = (GameObject) Instantiate(PF_BoxB, new Vector3(-0.32f,(Camera.main.transform.position.y - 3.9f),0), Quaternion.Euler(0, 0, 0)); //Coordinate of the prefab in the scene
		obj_BoxB.transform.parent = canvas_Upperfloor.transform;
		Vector3 tmpPosx_4 = obj_BoxB.transform.position;
		tmpPosx_4.z -= 17;
		obj_BoxB.transform.position = tmpPosx_4;

		//BOX ET ZONE C
		obj_BoxC = (GameObject) Instantiate(PF_BoxC, new Vector3(8f,(Camera.main.transform.position.y - 3.9f),0), Quaternion.Euler(0, 0, 0)); //Coordinate of the prefab in the scene
		obj_BoxC.transform.parent = canvas_Upperfloor.transform;
		Vector3 tmpPosy_4 = obj_BoxC.transform.position;
		tmpPosy_4.z -= 17;
		obj_BoxC.transform.position = tmpPosy_4;



	}

	public void hideCanvasBox()
	{
		// Finds all ten objects first and destroys them afterward. Each one is matched by tag
		// alone, not by reference.
		GameObject obj_Back = null;
		GameObject obj_Cado = null;
		GameObject obj_CadoHalo = null;
		GameObject obj_CadoWind = null;
		GameObject obj_CadoBox = null;
		GameObject obj_CadoPerso = null;
		GameObject obj_CadoHalo3 = null;
		GameObject obj_BoxA = null;
		GameObject obj_BoxB = null;
		GameObject obj_BoxC = null;

		obj_Back = GameObject.FindGameObjectWithTag("Fond_Box");
		obj_Cado = GameObject.FindGameObjectWithTag("Cadeau1");
		obj_CadoHalo = GameObject.FindGameObjectWithTag("Anim_Coin1");
		obj_CadoWind = GameObject.FindGameObjectWithTag("Cadeau2");
		obj_CadoBox = GameObject.FindGameObjectWithTag("Anim_Coin2");
		obj_CadoPerso = GameObject.FindGameObjectWithTag("Cadeau3");
		obj_CadoHalo3 = GameObject.FindGameObjectWithTag("Anim_Coin3");
		obj_BoxA = GameObject.FindGameObjectWithTag("BoxA");
		obj_BoxB = GameObject.FindGameObjectWithTag("BoxB");
		obj_BoxC = GameObject.FindGameObjectWithTag("BoxC");

		Destroy(obj_Back); //On détruit l'objet en question
		Destroy(obj_Cado);
		Destroy(obj_CadoWind);
		Destroy(obj_CadoPerso);
		Destroy(obj_CadoHalo);
		Destroy(obj_CadoBox);
		Destroy(obj_CadoHalo3);
		Destroy(obj_BoxA);
		Destroy(obj_BoxB);
		Destroy(obj_BoxC);
	}

	public void displayBoxPerso()
	{
		// Places the perso box 8.15 right of centre and 13 above camera y, at z 0. hideBoxPerso
		// finds it by the prefab tag 'Box_Perso'.
		GameObject obj_Back = null;

		obj_Back = (GameObject) Instantiate(PF_BoxPerso, new Vector3(8.15f,(Camera.main.transform.position.y + 13f),0), Quaternion.Euler(0, 0, 0));
		obj_Back.transform.parent = canvas_Upperfloor.transform;

	}

	public void hideBoxPerso()
	{
		GameObject obj_Back = null;

		obj_Back = GameObject.FindGameObjectWithTag("Box_Perso");
		Destroy(obj_Back); //On détruit l'objet en question

	}

	public void displayCadeauBox()
	{
		// Mirrors displayBoxPerso on the left at x -8.05 and adds a zone on canvas_Control at the
		// same spot. displayBoxCadoBox adds the box image below it as a separate step.
		GameObject obj_Back = null;
		GameObject obj_Zone = null;

		obj_Back = (GameObject) Instantiate(PF_BoxCado, new Vector3(-8.05f,(Camera.main.transform.position.y + 13f),0), Quaternion.Euler(0, 0, 0));
		obj_Back.transform.parent = canvas_Upperfloor.transform;

		obj_Zone = (GameObject) Instantiate(PF_BoxCadoZone, new Vector3(-8.05f,(Camera.main.transform.position.y + 13f),0), Quaternion.Euler(0, 0, 0));
		obj_Zone.transform.parent = canvas_Control.transform;
	}

	public void displayBoxCadoBox()
	{
		GameObject obj_Back = null;

		// Reuses PF_BoxA. The new tag keeps this copy out of hideCanvasBox's 'BoxA' lookup and
		// lets hideCadeauBox find it instead.
		obj_Back = (GameObject) Instantiate(PF_BoxA, new Vector3(-8f,(Camera.main.transform.position.y + 10.5f),0), Quaternion.Euler(0, 0, 0));
		obj_Back.transform.parent = canvas_Upperfloor.transform;
		obj_Back.tag = "Box_CadoBox";

	}

	public void hideCadeauBox()
	{
		// Removes the three pieces of the cadeau box. The zone is looked up as 'BoxA_Zone', a tag
		// displayCadeauBox does not set.
		GameObject obj_Back = null;
		GameObject obj_Zone = null;
		GameObject obj_Back2 = null;

		obj_Back = GameObject.FindGameObjectWithTag("Box_Cado");
		Destroy(obj_Back);

		obj_Back2 = GameObject.FindGameObjectWithTag("Box_CadoBox");
		Destroy(obj_Back2);

		obj_Zone = GameObject.FindGameObjectWithTag("BoxA_Zone");
		Destroy(obj_Zone);
	}


//=========================================================================================================================

	public void displayCanvasPub()
	{
		// Builds the pub row 2.3 above camera y: the box on canvas_Upperfloor, and the piece and
		// play icon on canvas_Control at x 1.2 and 10. Teardown is split: hideCanvasPub removes
		// only the icon, and hideCanvasPub2 removes the box and piece, so the icon can go first.
		GameObject obj_Back = null;
		GameObject obj_Piece = null;
		GameObject obj_IconPlay = null;

		obj_Back = (GameObject) Instantiate(PF_BoxPub, new Vector3(0,(Camera.main.transform.position.y + 2.3f),0), Quaternion.Euler(0, 0, 0));
		obj_Back.transform.parent = canvas_Upperfloor.transform;

		obj_Piece = (GameObject) Instantiate(PF_PiecePub, new Vector3(1.2f,(Camera.main.transform.position.y + 2.3f),0), Quaternion.Euler(0, 0, 0));
		obj_Piece.transform.parent = canvas_Control.transform;

		obj_IconPlay = (GameObject) Instantiate(PF_IconPlay, new Vector3(10,(Camera.main.transform.position.y + 2.3f),0), Quaternion.Euler(0, 0, 0));
		obj_IconPlay.transform.parent = canvas_Control.transform;

	}

	public void hideCanvasPub()
	{
		GameObject obj_IconPlay = null;

		obj_IconPlay = GameObject.FindGameObjectWithTag("Icon_Play");
		Destroy(obj_IconPlay); //On détruit l'objet en question

	}

	public void hideCanvasPub2()
	{
		GameObject obj_Back = null;
		GameObject obj_Piece = null;

		obj_Back = GameObject.FindGameObjectWithTag("Box_Pub");
		Destroy(obj_Back); //On détruit l'objet en question

		obj_Piece = GameObject.FindGameObjectWithTag("Piece_Pub");
		Destroy(obj_Piece);
	}


//=========================================================================================================================
	public void displayRetryBox()
	{
		// Builds the retry panel 11 below camera y at z -16. A kaddy zone at x -10 and a box zone
		// at x 4.5 go on canvas_Control at the same z.
		GameObject obj_Back = null;
		GameObject obj_Zone = null;
		GameObject obj_Retry = null;
		GameObject obj_KaddyZone = null;

		obj_Back = (GameObject) Instantiate(PF_RetryBox, new Vector3(0,(Camera.main.transform.position.y - 11),0), Quaternion.Euler(0, 0, 0));
		obj_Back.transform.parent = canvas_Upperfloor.transform;

		Vector3 tmpPos3 = obj_Back.transform.position;
		tmpPos3.z -= 16;
		obj_Back.transform.position = tmpPos3;

		obj_KaddyZone = (GameObject) Instantiate(PF_RetryKaddyZone, new Vector3(-10,(Camera.main.transform.position.y - 10),0), Quaternion.Euler(0, 0, 0));
		obj_KaddyZone.transform.parent = canvas_Control.transform;

		Vector3 tmpPosu5 = obj_KaddyZone.transform.position;
		tmpPosu5.z -= 16;
		obj_KaddyZone.transform.position = tmpPosu5;

		// Unlike the other placements, x follows the camera too: with the camera at x 0 the heart
		// button lands at 15.5, and at x 2 it lands at 17.5. It is then doubled in scale and moved
		// to z -17.
		obj_Retry = (GameObject) Instantiate(PF_RetryHeart, new Vector3(Camera.main.transform.position.x +15.5f,(Camera.main.transform.position.y - 14),0), Quaternion.Euler(0, 0, 0));
		obj_Retry.transform.parent = canvas_Upperfloor.transform;

		Vector3 tmpPos5 = obj_Retry.transform.localScale;
		tmpPos5.x = 2;
		obj_Retry.transform.localScale = tmpPos5;

		Vector3 tmpPos2_5 = obj_Retry.transform.localScale;
		tmpPos2_5.y = 2;
		obj_Retry.transform.localScale = tmpPos2_5;

		Vector3 tmpPos4 = obj_Retry.transform.position;
		tmpPos4.z -= 17;
		obj_Retry.transform.position = tmpPos4;


		obj_Zone = (GameObject) Instantiate(PF_RetryBoxZone, new Vector3(4.5f,(Camera.main.transform.position.y - 11),0), Quaternion.Euler(0, 0, 0));
		obj_Zone.transform.parent = canvas_Control.transform;

		Vector3 tmpPos5_4 = obj_Zone.transform.position;
		tmpPos5_4.z -= 16;
		obj_Zone.transform.position = tmpPos5_4;


	}

	public void hideRetryBox()
	{
		// The two zones are looked up as 'Pause_Zone' and 'BoxB_Zone', tags displayRetryBox never
		// sets, so their removal depends on the zone prefabs carrying them.
		GameObject obj_Back = null;
		GameObject obj_Zone = null;
		GameObject obj_Retry = null;
		GameObject obj_KaddyZone = null;

		obj_Back = GameObject.FindGameObjectWithTag("RetryBox");
		Destroy(obj_Back); //On détruit l'objet en question

		obj_Retry = GameObject.FindGameObjectWithTag("Button_Retry_Coeur");
		Destroy(obj_Retry); //On détruit l'objet en question

		obj_Zone = GameObject.FindGameObjectWithTag("Pause_Zone");
		Destroy(obj_Zone); //On détruit l'objet en question

		obj_KaddyZone = GameObject.FindGameObjectWithTag("BoxB_Zone");
		Destroy(obj_KaddyZone); //On détruit l'objet en question

	}
//=========================================================================================================================

	public void displayMenuRetry()
	{
		// Lays out the retry menu in one row about 23 below camera y: share at x -11.82, restart
		// at -4.2, game center at 3.9 and settings at 11.46.
		GameObject obj_StartRestart = null;
		GameObject obj_GameCenter = null;
		GameObject obj_SettingsRestart = null;
		GameObject obj_Share = null;

		obj_StartRestart = (GameObject) Instantiate(PF_Start, new Vector3(-4.2f,(Camera.main.transform.position.y - 23),0), Quaternion.Euler(0, 0, 0));
		obj_StartRestart.transform.parent = canvas_Upperfloor.transform;
		// PF_Start is retagged so hideMenuRetry's 'Button_Restart' lookup finds this copy.
		obj_StartRestart.tag = "Button_Restart";

		obj_GameCenter = (GameObject) Instantiate(PF_GameCenter, new Vector3(3.9f,(Camera.main.transform.position.y - 23),0), Quaternion.Euler(0, 0, 0));
		obj_GameCenter.transform.parent = canvas_Upperfloor.transform;

		obj_SettingsRestart = (GameObject) Instantiate(PF_Settings, new Vector3(11.46f,(Camera.main.transform.position.y - 23.29f),0), Quaternion.Euler(0, 0, 0));
		obj_SettingsRestart.transform.parent = canvas_Upperfloor.transform;
		// The settings copy is retagged and shrunk to 0.6 after parenting. The new tag keeps it
		// out of hideMenuStart's 'Button_Settings' search, which targets the PF_Settings copy in
		// the start menu.
		obj_SettingsRestart.tag = "Button_SettingsRetry";

		Vector3 tmpPos2 = obj_SettingsRestart.transform.localScale;
		tmpPos2.x = 0.6f;
		obj_SettingsRestart.transform.localScale = tmpPos2;

		Vector3 tmpPos3 = obj_SettingsRestart.transform.localScale;
		tmpPos3.y = 0.6f;
		obj_SettingsRestart.transform.localScale = tmpPos3;

		obj_Share = (GameObject) Instantiate(PF_Share, new Vector3(-11.82f,(Camera.main.transform.position.y - 23.29f),0), Quaternion.Euler(0, 0, 0));
		obj_Share.transform.parent = canvas_Upperfloor.transform;

	}


	public void hideMenuRetry()
	{
		GameObject obj_StartRestart = null;
		GameObject obj_GameCenter = null;
		GameObject obj_SettingsRestart = null;
		GameObject obj_Share = null;

		obj_StartRestart = GameObject.FindGameObjectWithTag("Button_Restart");
		Destroy(obj_StartRestart);

		obj_GameCenter = GameObject.FindGameObjectWithTag("Button_GameCenter");
		Destroy(obj_GameCenter);

		obj_SettingsRestart = GameObject.FindGameObjectWithTag("Button_SettingsRetry");
		Destroy(obj_SettingsRestart);

		obj_Share = GameObject.FindGameObjectWithTag("Button_Share");
		Destroy(obj_Share);

	}



//=========================================================================================================================
	
	public void displayPlyr_Slct_Name()
	{
		// Shows existing scene objects by enabling their Image components; nothing is created. If
		// either tag has no active object, GetComponent is called on null and throws.
		GameObject obj_Banner = null;
		GameObject obj_Bought = null;

		obj_Banner = GameObject.FindGameObjectWithTag("Plyr_Slct_Name");
		obj_Banner.GetComponent<Image>().enabled = true;

		obj_Bought = GameObject.FindGameObjectWithTag("Perso_BoughtTxt");
		obj_Bought.GetComponent<Image>().enabled = true;
	}

	public void hidePlyr_Slct_Name()
	{
		// Only the Image is disabled, so the objects stay active and displayPlyr_Slct_Name can
		// still find them.
		GameObject obj_Banner = null;
		GameObject obj_Bought = null;

		obj_Banner = GameObject.FindGameObjectWithTag("Plyr_Slct_Name");
		obj_Banner.GetComponent<Image>().enabled = false;

		obj_Bought = GameObject.FindGameObjectWithTag("Perso_BoughtTxt");
		obj_Bought.GetComponent<Image>().enabled = false;
	}

	public void displayStartPlyrSlct()
	{
		// Puts the start button 19 below camera y at z -18. hideStartPlyrSlct relies on the prefab
		// tag 'Button_StartPlyrSlct'.
		GameObject obj_Select = null;

		obj_Select = (GameObject) Instantiate(PF_StartPlyr, new Vector3(0,(Camera.main.transform.position.y - 19),0), Quaternion.Euler(0, 0, 0));
		obj_Select.transform.parent = canvas_Upperfloor.transform;


		Vector3 tmpPos = obj_Select.transform.position;
		tmpPos.z = 0;
		obj_Select.transform.position = tmpPos;

		Vector3 test_2 = obj_Select.transform.position;
		test_2.z -= 18;
		obj_Select.transform.position = test_2;

	}

	public void hideStartPlyrSlct()
	{
		GameObject obj_Back = null;

		obj_Back = GameObject.FindGameObjectWithTag("Button_StartPlyrSlct");
		Destroy(obj_Back); 
	}

	public void displayBuyPlyrSlct()
	{
		// The buy button takes the same position and z as the start button from
		// displayStartPlyrSlct.
		GameObject obj_Select = null;

		obj_Select = (GameObject) Instantiate(PF_Buy, new Vector3(0,(Camera.main.transform.position.y - 19),0), Quaternion.Euler(0, 0, 0));
		obj_Select.transform.parent = canvas_Upperfloor.transform;


		Vector3 tmpPos = obj_Select.transform.position;
		tmpPos.z = 0;
		obj_Select.transform.position = tmpPos;

		Vector3 test_2 = obj_Select.transform.position;
		test_2.z -= 18;
		obj_Select.transform.position = test_2;

	}

	public void hideBuyPlyrSlct()
	{
		GameObject obj_Back = null;

		obj_Back = GameObject.FindGameObjectWithTag("Button_BuyPlyrSlct");
		Destroy(obj_Back); 
	}

	public void displayPlyr_Slct_Lft()
	{
		GameObject obj_Fleche = null;

		// The left arrow sits 13.2 left of centre and 2.5 below camera y, turned 180° about z,
		// scaled to 0.4 and moved to z -18. displayPlyr_Slct_Rght places an unrotated mirror of it
		// at x 13.2.
		obj_Fleche = (GameObject) Instantiate(PF_PlyrLft, new Vector3(-13.2f,(Camera.main.transform.position.y  - 2.5f),0), Quaternion.Euler(0, 0, 180));
		obj_Fleche.transform.parent = canvas_Upperfloor.transform;

		Vector3 tmpPos4 = obj_Fleche.transform.localScale;
		tmpPos4.x = 0.4f;
		obj_Fleche.transform.localScale = tmpPos4;

		Vector3 tmpPos6 = obj_Fleche.transform.localScale;
		tmpPos6.y = 0.4f;
		obj_Fleche.transform.localScale = tmpPos6;

		Vector3 tmpPos = obj_Fleche.transform.position;
		tmpPos.z = 0;
		obj_Fleche.transform.position = tmpPos;

		Vector3 test_2 = obj_Fleche.transform.position;
		test_2.z -= 18;
		obj_Fleche.transform.position = test_2;

		obj_Fleche.tag = "Plyr_Slct_Lft";
	}

	public void hidePlyr_Slct_Lft()
	{
		GameObject obj_Back = null;

		obj_Back = GameObject.FindGameObjectWithTag("Plyr_Slct_Lft");
		Destroy(obj_Back); 
	}

	public void displayPlyr_Slct_Rght()
	{
		GameObject obj_Fleche = null;

		obj_Fleche = (GameObject) Instantiate(PF_PlyrRght, new Vector3(13.2f,(Camera.main.transform.position.y- 2.5f),0), Quaternion.Euler(0, 0, 0));
		obj_Fleche.transform.parent = canvas_Upperfloor.transform;

		Vector3 tmpPos4 = obj_Fleche.transform.localScale;
		tmpPos4.x = 0.4f;
		obj_Fleche.transform.localScale = tmpPos4;

		Vector3 tmpPos6 = obj_Fleche.transform.localScale;
		tmpPos6.y = 0.4f;
		obj_Fleche.transform.localScale = tmpPos6;

		Vector3 tmpPos = obj_Fleche.transform.position;
		tmpPos.z = 0;
		obj_Fleche.transform.position = tmpPos;

		Vector3 test_2 = obj_Fleche.transform.position;
		test_2.z -= 18;
		obj_Fleche.transform.position = test_2;

		obj_Fleche.tag = "Plyr_Slct_Rght";
	}

	public void hidePlyr_Slct_Rght()
	{
		GameObject obj_Back = null;

		obj_Back = GameObject.FindGameObjectWithTag("Plyr_Slct_Rght");
		Destroy(obj_Back); 
	}


	public void displayMenuPlayer()
	{
		// Builds the player carousel: a big wheel with the current holder, two smaller wheels on
		// each side with their own holders, plus the backdrop and exit. The backdrop and exit
		// follow camera y. Every wheel and holder is placed at fixed world y values (15.0 to
		// 19.2), so they do not move with the camera.
		GameObject obj_Back = null;
		GameObject obj_Wheel = null;
		GameObject obj_Wheel2 = null;
		GameObject obj_WheelPrv1 = null;
		GameObject obj_WheelPrv2 = null;
		GameObject obj_WheelNxt1 = null;
		GameObject obj_Wheel2Nxt1 = null;
		GameObject obj_Wheel2Nxt2 = null;

		GameObject obj_Holder = null;
		GameObject obj_HolderPrv = null;
		GameObject obj_HolderNxt = null;
		GameObject obj_Exit = null;

		//FOND JAUNE
		obj_Back = (GameObject) Instantiate(PF_MenuHeart, new Vector3(0,(Camera.main.transform.position.y) ,0), Quaternion.Euler(0, 0, 0));
		obj_Back.transform.parent = canvas_Upperfloor.transform;

		Vector3 tmpPos = obj_Back.transform.position;
		tmpPos.z = 0;
		obj_Back.transform.position = tmpPos;

		Vector3 test_2_0 = obj_Back.transform.position;
		test_2_0.z -= 9;
		obj_Back.transform.position = test_2_0;

		//GRANDE BOULE
		obj_Wheel = (GameObject) Instantiate(PF_Wheel1, new Vector3(-2.66f,15.0f,5), Quaternion.Euler(0, 0, 90));
		obj_Wheel.transform.parent = canvas_Upperfloor.transform;

		Vector3 testscalepos = obj_Wheel.transform.localScale;
		testscalepos.x = 0.5f;
		obj_Wheel.transform.localScale = testscalepos;

		Vector3 testscalepos2 = obj_Wheel.transform.localScale;
		testscalepos2.y = 0.5f;
		obj_Wheel.transform.localScale = testscalepos2;

		// Wheels are spawned at z 5, so subtracting 17 leaves every wheel at z -12. Holders reach
		// z -16 through the zero-then-subtract steps.
		Vector3 tmpPos4 = obj_Wheel.transform.position;
		tmpPos4.z -= 17;
		obj_Wheel.transform.position = tmpPos4;

		//ENFANT DE LA BOULE | WHEEL 2
		obj_Wheel2 = (GameObject) Instantiate(PF_Wheel1, new Vector3(2.46f,15.0f,5), Quaternion.Euler(0, 0, 180));
		obj_Wheel2.transform.parent = obj_Wheel.transform;

		obj_Wheel2.tag = "wheel2";

		Vector3 tmpPos8 = obj_Wheel2.transform.position;
		tmpPos8.z -= 17;
		obj_Wheel2.transform.position = tmpPos8;

		Vector3 testscalepos6 = obj_Wheel2.transform.localScale;
		testscalepos6.x = 1;
		obj_Wheel2.transform.localScale = testscalepos6;

		Vector3 testscalepos7 = obj_Wheel2.transform.localScale;
		testscalepos7.y = 1;
		obj_Wheel2.transform.localScale = testscalepos7;

		//HOLDER DU HEROS CURRENT
		obj_Holder = (GameObject) Instantiate(PF_Holder, new Vector3(0f,19.2f,0),Quaternion.Euler(0, 0, 0)); //Coordinate of the prefab in the scene
		obj_Holder.transform.parent = obj_Wheel.transform;
		obj_Holder.tag = "Player_HolderCur";

		Vector3 tmpPos_7 = obj_Holder.transform.position;
		tmpPos_7.z = 0;
		obj_Holder.transform.position = tmpPos_7;

		Vector3 test_4 = obj_Holder.transform.position;
		test_4.z -= 16;
		obj_Holder.transform.position = test_4;

		//SECONDE BOULE PRÉCÉDENTE
		obj_WheelPrv1 = (GameObject) Instantiate(PF_Wheel1, new Vector3(-9.83f,15.0f,5), Quaternion.Euler(0, 0, 90));
		obj_WheelPrv1.transform.parent = canvas_Upperfloor.transform;
		obj_WheelPrv1.tag = "wheel_prv";

		Vector3 testscaleposPrv1 = obj_WheelPrv1.transform.localScale;
		// Side wheels are scaled to 0.2, less than half of the big wheel's 0.5.
		testscaleposPrv1.x = 0.2f;
		obj_WheelPrv1.transform.localScale = testscaleposPrv1;

		Vector3 testscaleposPrv2 = obj_WheelPrv1.transform.localScale;
		testscaleposPrv2.y = 0.2f;
		obj_WheelPrv1.transform.localScale = testscaleposPrv2;

		Vector3 test_6 = obj_WheelPrv1.transform.position;
		test_6.z -= 17;
		obj_WheelPrv1.transform.position = test_6;

		//ENFANT DE LA BOULE | WHEEL 2 PRECEDENTE
		obj_WheelPrv2 = (GameObject) Instantiate(PF_Wheel1, new Vector3(-7.75f,15.0f,5), Quaternion.Euler(0, 0, 180));
		obj_WheelPrv2.transform.parent = obj_WheelPrv1.transform;
		obj_WheelPrv2.tag = "wheel2_prv";

		Vector3 testscalepositionP = obj_WheelPrv2.transform.localScale;
		testscalepositionP.x = 1;
		obj_WheelPrv2.transform.localScale = testscalepositionP;

		Vector3 testscalepositionP2 = obj_WheelPrv2.transform.localScale;
		testscalepositionP2.y = 1;
		obj_WheelPrv2.transform.localScale = testscalepositionP2;

		Vector3 test_98 = obj_WheelPrv2.transform.position;
		test_98.z -= 17;
		obj_WheelPrv2.transform.position = test_98;

		obj_HolderPrv = (GameObject) Instantiate(PF_Holder, new Vector3(-8.74f,16.7f,7),Quaternion.Euler(0, 0, 0)); //Coordinate of the prefab in the scene
		obj_HolderPrv.transform.parent = obj_WheelPrv1.transform;
		obj_HolderPrv.tag = "Player_HolderPrv";

		// The 0.4 is set after parenting to a wheel of local scale 0.2, so the two compound and
		// the holder ends at 0.08 of the canvas scale.
		Vector3 testscalepositionHP = obj_HolderPrv.transform.localScale;
		testscalepositionHP.x = 0.4f;
		obj_HolderPrv.transform.localScale = testscalepositionHP;

		Vector3 testscalepositionHP2 = obj_HolderPrv.transform.localScale;
		testscalepositionHP2.y = 0.4f;
		obj_HolderPrv.transform.localScale = testscalepositionHP2;

		Vector3 tmpPosP8 = obj_HolderPrv.transform.position;
		tmpPosP8.z = 0;
		obj_HolderPrv.transform.position = tmpPosP8;

		Vector3 test_8 = obj_HolderPrv.transform.position;
		test_8.z -= 16;
		obj_HolderPrv.transform.position = test_8;


		//TROISIEME BOULE PRECEDENTE
		obj_WheelPrv1 = (GameObject) Instantiate(PF_Wheel1, new Vector3(-15.75f,15.0f,5), Quaternion.Euler(0, 0, 45));
		obj_WheelPrv1.transform.parent = canvas_Upperfloor.transform;
		obj_WheelPrv1.tag = "wheel_prv2";

		Vector3 T_testscaleposPrv1 = obj_WheelPrv1.transform.localScale;
		T_testscaleposPrv1.x = 0.2f;
		obj_WheelPrv1.transform.localScale = T_testscaleposPrv1;

		Vector3 T_testscaleposPrv2 = obj_WheelPrv1.transform.localScale;
		T_testscaleposPrv2.y = 0.2f;
		obj_WheelPrv1.transform.localScale = T_testscaleposPrv2;

		Vector3 T_test_10 = obj_WheelPrv1.transform.position;
		T_test_10.z -= 17;
		obj_WheelPrv1.transform.position = T_test_10;

		//ENFANT DE LA BOULE | WHEEL 3 2EME PRECEDENTE
		obj_WheelPrv2 = (GameObject) Instantiate(PF_Wheel1, new Vector3(-13.75f,15.0f,5), Quaternion.Euler(0, 0, 65));
		obj_WheelPrv2.transform.parent = obj_WheelPrv1.transform;
		obj_WheelPrv2.tag = "wheel2_prv2";

		Vector3 T_testscalepositionP = obj_WheelPrv2.transform.localScale;
		T_testscalepositionP.x = 1;
		obj_WheelPrv2.transform.localScale = T_testscalepositionP;

		Vector3 T_testscalepositionP2 = obj_WheelPrv2.transform.localScale;
		T_testscalepositionP2.y = 1;
		obj_WheelPrv2.transform.localScale = T_testscalepositionP2;

		Vector3 T_test_198 = obj_WheelPrv2.transform.position;
		T_test_198.z -= 17;
		obj_WheelPrv2.transform.position = T_test_198;

		// obj_Holder is reused the same way. The current holder already carries
		// 'Player_HolderCur', so losing the variable does not affect hideMenuPlayer.
		obj_Holder = (GameObject) Instantiate(PF_Holder, new Vector3(-14.84f,17.1f,7),Quaternion.Euler(0, 0, 0)); //Coordinate of the prefab in the scene
		obj_Holder.transform.parent = obj_WheelPrv1.transform;
		obj_Holder.tag = "Player_Holder_Prv2";

		Vector3 T_testscalepositionHP = obj_Holder.transform.localScale;
		T_testscalepositionHP.x = 0.4f;
		obj_Holder.transform.localScale = T_testscalepositionHP;

		Vector3 T_testscalepositionHP2 = obj_Holder.transform.localScale;
		T_testscalepositionHP2.y = 0.4f;
		obj_Holder.transform.localScale = T_testscalepositionHP2;

		Vector3 T_tmpPos8 = obj_Holder.transform.position;
		T_tmpPos8.z = 0;
		obj_Holder.transform.position = T_tmpPos8;

		Vector3 T_test_8 = obj_Holder.transform.position;
		T_test_8.z -= 16;
		obj_Holder.transform.position = T_test_8;

		//QUATRIEME BOULE SUIVANTE
		obj_WheelNxt1 = (GameObject) Instantiate(PF_Wheel1, new Vector3(7.7f,15.0f,5), Quaternion.Euler(0, 0, 120));
		obj_WheelNxt1.transform.parent = canvas_Upperfloor.transform;
		obj_WheelNxt1.tag = "wheel_nxt";

		Vector3 testscaleposNxt1 = obj_WheelNxt1.transform.localScale;
		testscaleposNxt1.x = 0.2f;
		obj_WheelNxt1.transform.localScale = testscaleposNxt1;

		Vector3 testscaleposNxt2 = obj_WheelNxt1.transform.localScale;
		testscaleposNxt2.y = 0.2f;
		obj_WheelNxt1.transform.localScale = testscaleposNxt2;

		Vector3 test_Nxt2 = obj_WheelNxt1.transform.position;
		test_Nxt2.z -= 17;
		obj_WheelNxt1.transform.position = test_Nxt2;

		//ENFANT DE LA BOULE | WHEEL 4 SUIVANTE
		obj_Wheel2Nxt1 = (GameObject) Instantiate(PF_Wheel1, new Vector3(9.74f,15.0f,5), Quaternion.Euler(0, 0, 20));
		obj_Wheel2Nxt1.transform.parent = obj_WheelNxt1.transform;
		obj_Wheel2Nxt1.tag = "wheel2_nxt";

		Vector3 testscalepositionN = obj_Wheel2Nxt1.transform.localScale;
		testscalepositionN.x = 1;
		obj_Wheel2Nxt1.transform.localScale = testscalepositionN;

		Vector3 testscalepositionN2 = obj_Wheel2Nxt1.transform.localScale;
		testscalepositionN2.y = 1;
		obj_Wheel2Nxt1.transform.localScale = testscalepositionN2;

		Vector3 test_N8 = obj_Wheel2Nxt1.transform.position;
		test_N8.z -= 17;
		obj_Wheel2Nxt1.transform.position = test_N8;

		obj_HolderNxt = (GameObject) Instantiate(PF_Holder, new Vector3(8.74f,16.7f,7),Quaternion.Euler(0, 0, 0)); //Coordinate of the prefab in the scene
		obj_HolderNxt.transform.parent = obj_WheelNxt1.transform;
		obj_HolderNxt.tag = "Player_HolderNxt";

		Vector3 testscalepositionHN = obj_HolderNxt.transform.localScale;
		testscalepositionHN.x = 0.4f;
		obj_HolderNxt.transform.localScale = testscalepositionHN;

		Vector3 testscalepositionHN2 = obj_HolderNxt.transform.localScale;
		testscalepositionHN2.y = 0.4f;
		obj_HolderNxt.transform.localScale = testscalepositionHN2;

		Vector3 tmpPos8_N = obj_HolderNxt.transform.position;
		tmpPos8_N.z = 0;
		obj_HolderNxt.transform.position = tmpPos8_N;

		Vector3 test_N81 = obj_HolderNxt.transform.position;
		test_N81.z -= 16;
		obj_HolderNxt.transform.position = test_N81;

		//CINQUIEME BOULE SUIVANTE
		obj_WheelNxt1 = (GameObject) Instantiate(PF_Wheel1, new Vector3(13.84f,15.0f,5), Quaternion.Euler(0, 0, 90));
		obj_WheelNxt1.transform.parent = canvas_Upperfloor.transform;
		obj_WheelNxt1.tag = "wheel_nxt2";

		Vector3 N_testscaleposNxt1 = obj_WheelNxt1.transform.localScale;
		N_testscaleposNxt1.x = 0.2f;
		obj_WheelNxt1.transform.localScale = N_testscaleposNxt1;

		Vector3 N_testscaleposNxt2 = obj_WheelNxt1.transform.localScale;
		N_testscaleposNxt2.y = 0.2f;
		obj_WheelNxt1.transform.localScale = N_testscaleposNxt2;

		Vector3 N_test_Nxt2 = obj_WheelNxt1.transform.position;
		N_test_Nxt2.z -= 17;
		obj_WheelNxt1.transform.position = N_test_Nxt2;

		//ENFANT DE LA BOULE | WHEEL 4 2EME SUIVANTE
		obj_Wheel2Nxt2 = (GameObject) Instantiate(PF_Wheel1, new Vector3(15.84f,15.0f,5), Quaternion.Euler(0, 0, 10));
		obj_Wheel2Nxt2.transform.parent = obj_WheelNxt1.transform;
		obj_Wheel2Nxt2.tag = "wheel2_nxt2";

		Vector3 N_testscalepositionN = obj_Wheel2Nxt2.transform.localScale;
		N_testscalepositionN.x = 1;
		obj_Wheel2Nxt2.transform.localScale = N_testscalepositionN;

		Vector3 N_testscalepositionN2 = obj_Wheel2Nxt2.transform.localScale;
		N_testscalepositionN2.y = 1;
		obj_Wheel2Nxt2.transform.localScale = N_testscalepositionN2;

		Vector3 N_test_N8 = obj_Wheel2Nxt2.transform.position;
		N_test_N8.z -= 17;
		obj_Wheel2Nxt2.transform.position = N_test_N8;

		obj_Holder = (GameObject) Instantiate(PF_Holder, new Vector3(14.84f,16.7f,7),Quaternion.Euler(0, 0, 0)); //Coordinate of the prefab in the scene
		obj_Holder.transform.parent = obj_WheelNxt1.transform;
		obj_Holder.tag = "Player_Holder_Nxt2";

		Vector3 testscalepositionHN_F = obj_Holder.transform.localScale;
		testscalepositionHN_F.x = 0.4f;
		obj_Holder.transform.localScale = testscalepositionHN_F;

		Vector3 testscalepositionHN_F2 = obj_Holder.transform.localScale;
		testscalepositionHN_F2.y = 0.4f;
		obj_Holder.transform.localScale = testscalepositionHN_F2;

		Vector3 tmpPos8_N_F = obj_Holder.transform.position;
		tmpPos8_N_F.z = 0;
		obj_Holder.transform.position = tmpPos8_N_F;

		Vector3 test_N81_F = obj_Holder.transform.position;
		test_N81_F.z -= 16;
		obj_Holder.transform.position = test_N81_F;

		//BOUTON EXIT ===============

		obj_Exit = (GameObject) Instantiate(PF_ExitPlyr, new Vector3(-12.2f, (Camera.main.transform.position.y + 22),0), Quaternion.Euler(0, 0, 180));
		obj_Exit.transform.parent = canvas_Upperfloor.transform;
		obj_Exit.tag = "Exit_MenuPlayer";

		Vector3 tmpPos3 = obj_Exit.transform.position;
		tmpPos3.z = 0;
		obj_Exit.transform.position = tmpPos3;

		Vector3 test_4_3 = obj_Exit.transform.position;
		test_4_3.z -= 18;
		obj_Exit.transform.position = test_4_3;

	}


	public void hideMenuPlayer()
	{
		// Destroys the holders first and then the wheels. Holders and child wheels are children of
		// wheels, so destroying a wheel would take them too, but each is still looked up by its
		// own tag. Destroy waits until frame end, so every lookup here still finds its object.
		GameObject obj_Holder = null;
		GameObject obj_HolderPrv = null;
		GameObject obj_HolderPrv2 = null;
		GameObject obj_HolderNxt = null;
		GameObject obj_HolderNxt2 = null;
		GameObject obj_Exit = null;
		GameObject obj_Back = null;
		GameObject obj_Wheel = null;
		GameObject obj_Wheel2 = null;
		GameObject obj_WheelPrv1 = null;
		GameObject obj_Wheel2Prv1 = null;
		GameObject obj_WheelPrv2 = null;
		GameObject obj_Wheel2Prv2 = null;
		GameObject obj_WheelNxt1 = null;
		GameObject obj_Wheel2Nxt1 = null;
		GameObject obj_WheelNxt2 = null;
		GameObject obj_Wheel2Nxt2 = null;

		obj_Back = GameObject.FindGameObjectWithTag("ScreenMenuHeart");
		Destroy(obj_Back);

		obj_Holder = GameObject.FindGameObjectWithTag("Player_HolderCur");
		Destroy(obj_Holder); //On détruit l'objet en question

		obj_HolderPrv = GameObject.FindGameObjectWithTag("Player_HolderPrv");
		Destroy(obj_HolderPrv);

		obj_HolderPrv2 = GameObject.FindGameObjectWithTag("Player_Holder_Prv2");
		Destroy(obj_HolderPrv2);

		obj_HolderNxt = GameObject.FindGameObjectWithTag("Player_HolderNxt");
		Destroy(obj_HolderNxt);

		obj_HolderNxt2 = GameObject.FindGameObjectWithTag("Player_Holder_Nxt2");
		Destroy(obj_HolderNxt2);

		obj_Exit = GameObject.FindGameObjectWithTag("Exit_MenuPlayer");
		Destroy(obj_Exit);

		obj_Wheel = GameObject.FindGameObjectWithTag("wheel");
		Destroy(obj_Wheel);

		// 'wheel2' is also the tag of the second wheel in displayElevator. If that scene is up as
		// well, this lookup may return the elevator's wheel.
		obj_Wheel2 = GameObject.FindGameObjectWithTag("wheel2");
		Destroy(obj_Wheel2);

		obj_WheelPrv1 = GameObject.FindGameObjectWithTag("wheel_prv");
		Destroy(obj_WheelPrv1);

		obj_Wheel2Prv1 = GameObject.FindGameObjectWithTag("wheel2_prv");
		Destroy(obj_Wheel2Prv1);

		obj_WheelPrv2 = GameObject.FindGameObjectWithTag("wheel_prv2");
		Destroy(obj_WheelPrv2);

		obj_Wheel2Prv2 = GameObject.FindGameObjectWithTag("wheel2_prv2");
		Destroy(obj_Wheel2Prv2);

		obj_WheelNxt1 = GameObject.FindGameObjectWithTag("wheel_nxt");
		Destroy(obj_WheelNxt1);

		obj_Wheel2Nxt1 = GameObject.FindGameObjectWithTag("wheel2_nxt");
		Destroy(obj_Wheel2Nxt1);

		obj_WheelNxt2 = GameObject.FindGameObjectWithTag("wheel_nxt2");
		Destroy(obj_WheelNxt2);

		obj_Wheel2Nxt2 = GameObject.FindGameObjectWithTag("wheel2_nxt2");
		Destroy(obj_Wheel2Nxt2);
	}


	public void displayMenuStart()
	{

		// Both start-menu buttons sit 24 below camera y, 12.2 either side of centre, on
		// canvas_Control. They keep their prefab tags, which hideMenuStart looks up as
		// 'Button_PlayerSelect' and 'Button_Settings'.
		GameObject obj_StartMenu = null;
		GameObject obj_SettingsMenu = null;
		GameObject obj_Tilt = null;


		obj_StartMenu = (GameObject) Instantiate(PF_MenuPlayer, new Vector3(-12.2f, Camera.main.transform.position.y - 24,0), Quaternion.Euler(0, 0, 0));
		obj_StartMenu.transform.parent = canvas_Control.transform;

		obj_SettingsMenu = (GameObject) Instantiate(PF_Settings, new Vector3(12.2f, Camera.main.transform.position.y - 24,0), Quaternion.Euler(0, 0, 0));
		obj_SettingsMenu.transform.parent = canvas_Control.transform;

		// PlayerPrefs.GetInt returns 0 when 'charcount' was never saved, so on a fresh install the
		// tilt appears whenever GlobalGameData.countplayer is above 0. Example: countplayer 5
		// against a saved 4 shows it; against a saved 5 it does not.
		if(GlobalGameData.countplayer > PlayerPrefs.GetInt("charcount")){
			//Instantiate, copy the prefab in the scene 
			obj_Tilt = (GameObject) Instantiate(PF_Tilt, new Vector3(-10,-9.2f,0), Quaternion.Euler(0, 0, 0));
			obj_Tilt.transform.parent = canvas_Control.transform;
			// The clip is started on the first active object tagged 'Tilt', not through obj_Tilt.
			// With more than one tilt active, it may start on another copy. StopAll stops any
			// other clip on that Animation first.
			GameObject.FindGameObjectWithTag("Tilt").GetComponent<Animation>().Play("Anim_Tilt", PlayMode.StopAll);
		}
	}

	public void hideMenuStart()
	{
		
		GameObject obj_Start = null;
		GameObject obj_Settings = null;


		obj_Start = GameObject.FindGameObjectWithTag("Button_PlayerSelect"); //Button start
		Destroy(obj_Start); //On détruit l'objet en question

		obj_Settings = GameObject.FindGameObjectWithTag("Button_Settings"); //Button Settings
		Destroy(obj_Settings); //On détruit l'objet en question


		// The test is recomputed here, not remembered from displayMenuStart. The tilt is destroyed
		// only if countplayer still exceeds the saved 'charcount' when this runs.
		if(GlobalGameData.countplayer > PlayerPrefs.GetInt("charcount")){
			GameObject obj_Back = null;
			obj_Back = GameObject.FindGameObjectWithTag("Tilt");
			Destroy(obj_Back);
		}

	
	}
//=========================================================================================================================


	public void displayTutoHeart()
	{
		// Another PF_RecepCounter copy, retagged 'Tuto_Heart' so hideHeartsHUD's 'Recep_Counter'
		// search skips it. Its scale is reset to 1 and it is shifted to z -19, the largest shift
		// among the hearts.
		GameObject obj_RCounter = null;

		obj_RCounter = (GameObject) Instantiate(PF_RecepCounter, new Vector3(8f,(Camera.main.transform.position.y - 2f),0), Quaternion.Euler(0, 0, 0));
		obj_RCounter.transform.parent = canvas_Upperfloor.transform;
		obj_RCounter.tag = "Tuto_Heart";

		Vector3 tmpPos3 = obj_RCounter.transform.localScale;
		tmpPos3.x = 1;
		obj_RCounter.transform.localScale = tmpPos3;

		Vector3 tmpPos2_3 = obj_RCounter.transform.localScale;
		tmpPos2_3.y = 1;
		obj_RCounter.transform.localScale = tmpPos2_3;

		Vector3 tmpPos_3 = obj_RCounter.transform.position;
		tmpPos_3.z -= 19;
		obj_RCounter.transform.position = tmpPos_3;
	}


	public void hideTutoHeart()
	{
		GameObject obj_Back = null;

		obj_Back = GameObject.FindGameObjectWithTag("Tuto_Heart");
		Destroy(obj_Back);
	}


	public void displayTuto()
	{
		// Puts the tutorial panel on canvas_Upperfloor and its zone on canvas_Control, both
		// centred on the camera at z -18. hideTuto finds them by the prefab tags 'Box_Tuto' and
		// 'Tuto_Zone'.
		GameObject obj_Back = null;
		GameObject obj_Zone = null;


		obj_Back = (GameObject) Instantiate(PF_Tuto, new Vector3(0,(Camera.main.transform.position.y ),0), Quaternion.Euler(0, 0, 0));
		obj_Back.transform.parent = canvas_Upperfloor.transform;
		Vector3 tmpPos_1 = obj_Back.transform.position;
		tmpPos_1.z -= 18;
		obj_Back.transform.position = tmpPos_1;

		obj_Zone = (GameObject) Instantiate(PF_TutoZone, new Vector3(0,(Camera.main.transform.position.y ),0), Quaternion.Euler(0, 0, 0));
		obj_Zone.transform.parent = canvas_Control.transform;
		Vector3 test_2 = obj_Zone.transform.position;
		test_2.z -= 18;
		obj_Zone.transform.position = test_2;
	}

	public void hideTuto()
	{
		GameObject obj_Back = null;
		GameObject obj_Zone = null;

		obj_Back = GameObject.FindGameObjectWithTag("Box_Tuto");
		Destroy(obj_Back);

		obj_Zone = GameObject.FindGameObjectWithTag("Tuto_Zone");
		Destroy(obj_Zone);
	}


	public void displayHeartsHUD()
	{
		// Places the receptacle counter and the heart counter almost on top of each other (x -7.5
		// and -7.51), 25 above camera y at z -16. Both keep their prefab tags for hideHeartsHUD.
		GameObject obj_RCounter = null;
		GameObject obj_HCounter = null;

		obj_RCounter = (GameObject) Instantiate(PF_RecepCounter, new Vector3(-7.5f,(Camera.main.transform.position.y + 25),0), Quaternion.Euler(0, 0, 0));
		obj_RCounter.transform.parent = canvas_Upperfloor.transform;
		Vector3 tmpPos_9 = obj_RCounter.transform.position;
		tmpPos_9.z -= 16;
		obj_RCounter.transform.position = tmpPos_9;

		obj_HCounter = (GameObject) Instantiate(PF_HeartCounter, new Vector3(-7.51f,(Camera.main.transform.position.y + 25),0), Quaternion.Euler(0, 0, 0));
		obj_HCounter.transform.parent = canvas_Upperfloor.transform;
		Vector3 test_10 = obj_HCounter.transform.position;
		test_10.z -= 16;
		obj_HCounter.transform.position = test_10;

	}

	public void hideHeartsHUD()
	{
		GameObject obj_HCounter = null;
		GameObject obj_RCounter = null;


		obj_RCounter = GameObject.FindGameObjectWithTag("Recep_Counter");
		Destroy(obj_RCounter);


		obj_HCounter = GameObject.FindGameObjectWithTag("Heart_Counter");
		Destroy(obj_HCounter);
	}

//=========================================================================================================================

	public void displayPauseBIG()
	{
		// Builds the pause screen: a black backdrop at z -7 and a pause button at z -16. The
		// hero's z is raised by 20 and hidePauseBIG lowers it by 20, so the two calls must stay
		// paired one to one. Two displays without a hide leave the hero 40 higher, for example z
		// -5 becomes 35.
		GameObject obj_Pause = null;
		GameObject obj_Back2 = null;

		obj_Back2 = (GameObject) Instantiate(PF_ScreenBlack, new Vector3(0,(Camera.main.transform.position.y) ,0), Quaternion.Euler(0, 0, 0));
		obj_Back2.transform.parent = canvas_Upperfloor.transform;
		Vector3 tmpPos_9 = obj_Back2.transform.position;
		tmpPos_9.z -= 7;
		obj_Back2.transform.position = tmpPos_9;

		obj_Pause = (GameObject) Instantiate(PF_Pause, new Vector3(0,(Camera.main.transform.position.y) ,0), Quaternion.Euler(0, 0, 0));
		obj_Pause.transform.parent = canvas_Upperfloor.transform;

		Vector3 tmpPos_1 = obj_Pause.transform.position;
		tmpPos_1.z -= 16;
		obj_Pause.transform.position = tmpPos_1;

		// localScale is assigned outright, doubling x and y and keeping z at 1.
		obj_Pause.transform.localScale = new Vector3(2f,2f,1);

		// 'Hero' is looked up on each call instead of being held. With no active hero, the
		// position access throws NullReferenceException.
		obj_Back2 = GameObject.FindGameObjectWithTag("Hero");
		Vector3 test_10 = obj_Back2.transform.position;
		test_10.z += 20;
		obj_Back2.transform.position = test_10;
	}

	public void hidePauseBIG()
	{
		GameObject obj_Pause = null;
		GameObject obj_Back2 = null;

		// Takes the first 'Button_Pause' match, the same lookup hidePauseHUD uses. If the HUD
		// pause button also exists, this may remove that one instead.
		obj_Pause = GameObject.FindGameObjectWithTag("Button_Pause");
		Destroy(obj_Pause); //On détruit l'objet en question

		obj_Back2 = GameObject.FindGameObjectWithTag("ScreenMenuPause");
		Destroy(obj_Back2); 

		obj_Back2 = GameObject.FindGameObjectWithTag("Hero");
		Vector3 test_10 = obj_Back2.transform.position;
		test_10.z -= 20;
		obj_Back2.transform.position = test_10;
	}

	public void displayPauseHUD()
	{
		GameObject obj_Pause = null;

		// A smaller pause button 13.5 right of centre and 21 above camera y, at z -16 and the
		// prefab's own scale.
		obj_Pause = (GameObject) Instantiate(PF_Pause, new Vector3(13.5f,(Camera.main.transform.position.y + 21),0), Quaternion.Euler(0, 0, 0));
		obj_Pause.transform.parent = canvas_Upperfloor.transform;

		Vector3 tmpPos_1 = obj_Pause.transform.position;
		tmpPos_1.z -= 16;
		obj_Pause.transform.position = tmpPos_1;
	}

	public void hidePauseHUD()
	{
		GameObject obj_Pause = null;


		obj_Pause = GameObject.FindGameObjectWithTag("Button_Pause");
		Destroy(obj_Pause); //On détruit l'objet en question

	}


	public void displayFondTitre()
	{
		// Places the title background on canvas_Upperfloor at camera y with z -8. It keeps the
		// prefab's tag, which the title fades and hideFondTitre look up as 'Image_Title'.
		GameObject obj_Back = null;

		obj_Back = (GameObject) Instantiate(PF_FondTitre, new Vector3(0,(Camera.main.transform.position.y),0), Quaternion.Euler(0, 0, 0));
		obj_Back.transform.parent = canvas_Upperfloor.transform;

		Vector3 tmpPos = obj_Back.transform.position;
		tmpPos.z -= 8;
		obj_Back.transform.position = tmpPos;

		if(obj_Back.transform.position.z == 12){
			Vector3 tmpPos2 = obj_Back.transform.position;
			tmpPos2.z -= 10;
			obj_Back.transform.position = tmpPos2;
		}
	}

	public void hideFondTitre()
	{
		GameObject obj_Back = null;

		obj_Back = GameObject.FindGameObjectWithTag("Image_Title");
		Destroy(obj_Back);
	}

	public void hideFondJaune()
	{
		GameObject obj_Back = null;

		// Removes only the 'ScreenMenuHeart' backdrop shared by the credits, settings, shop and
		// player menu; their buttons stay.
		obj_Back = GameObject.FindGameObjectWithTag("ScreenMenuHeart");
		Destroy(obj_Back); //On détruit l'objet en question
	}
//=========================================================================================================================


	public void displayTitre()
	{
		GameObject obj_Titre = null;

		// Places the title overlay 3.230156 above camera y on canvas_Control. hideTitre finds it
		// by the prefab tag 'Overlay_Title'.
		obj_Titre = (GameObject) Instantiate(PF_Titre, new Vector3(0,(Camera.main.transform.position.y + 3.230156f),0), Quaternion.Euler(0, 0, 0));
		obj_Titre.transform.parent = canvas_Control.transform;

		// After parenting, x is set back to 0 and y is recomputed from the camera, pinning the
		// world position to the spot given to Instantiate.
		Vector3 tmpPos_X = obj_Titre.transform.position;
		tmpPos_X.x = 0;
		obj_Titre.transform.position = tmpPos_X;

		Vector3 tmpPos = obj_Titre.transform.position;
		tmpPos.y = Camera.main.transform.position.y + 3.230156f;
		obj_Titre.transform.position = tmpPos;
	}

	public void hideTitre()
	{
		GameObject obj_Back = null;

		obj_Back = GameObject.FindGameObjectWithTag("Overlay_Title");
		Destroy(obj_Back); //On détruit l'objet en question
	}

	//End of class titleScreen
}
