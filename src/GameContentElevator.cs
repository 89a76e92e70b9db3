/*
 * Runs an elevator reward sequence in which the player is charged coins to draw a random hero,
 * plus the two ways out of it. elevator2 shows the elevator and blinks its button until the shared
 * flag GlobalGameData.Button_elevator_press leaves 0. ElevatorButton sets that flag to 1, which
 * ends the blink loop, then plays the door, flash and wheel reveal, records the hero and takes 100
 * coins. quitElevatorButton returns to the retry screen and ExitElevator goes to the game-over
 * menu; both put the flag back to 0 so the next round can start, and both remove the wheels and
 * the PF_MenuElevator object. Every object is found by tag, so each tag must exist in the scene
 * when its step runs.
 */
using System.Collections;
using UnityEngine;

public class GameContentElevator : MonoBehaviour {

	public GlobalGameData globalGameData;

	/// <summary>
	/// Coroutine that clears the shared flag and the Txt1 text, removes the main animation and both
	/// wheels, then shows the retry screen and fades its background. Only after the 0.4 second
	/// wait, which matches the fade length, does it hide the elevator UI and tell the camera to
	/// restart, so the hiding never cuts the fade short.
	/// </summary>
	public IEnumerator quitElevatorButton ()
	{

		// Resetting to 0 lets ElevatorButton accept a press again and lets a later elevator2 loop
		// blink.
		GlobalGameData.Button_elevator_press = 0;

		GameObject.FindGameObjectWithTag("Txt1").GetComponent<TextMesh>().text = "" ;
		GlobalGameData.RetryorMenu = 1;
		GlobalGameData.IconPlayTest = 1;

		GameObject anim_main = null;
		anim_main = GameObject.FindGameObjectWithTag("Main2");
		Destroy(anim_main);

		GameObject wheel = null;
		wheel  = GameObject.FindGameObjectWithTag("wheel");
		Destroy (wheel);


		GameObject wheel2 = null;
		wheel2  = GameObject.FindGameObjectWithTag("wheel2");
		Destroy (wheel2);


		GameObject titleScreen = null;
		titleScreen = GameObject.FindGameObjectWithTag ("CanvasUpperfloor");
		titleScreen.GetComponent<titleScreen>().displayRetry_Screen();

		// The zero-duration cross-fade first snaps the background to fully transparent white, so
		// the 0.4 second fade below always starts from alpha 0 rather than from whatever color was
		// left over.
		var colorToFadeTo = new Color (1.0f,1.0f,1.0f, 0.0f);
		GameObject.FindGameObjectWithTag("Fond_Retry").GetComponent<UnityEngine.UI.Image>().CrossFadeColor(colorToFadeTo,0f,true,true); 


		colorToFadeTo = new Color (0.85f,0.95555f,1f, 1.0f);
		GameObject.FindGameObjectWithTag("Fond_Retry").GetComponent<UnityEngine.UI.Image>().CrossFadeColor(colorToFadeTo,0.4f,true,true); 




		yield return new WaitForSeconds (0.4f); 






		titleScreen.GetComponent<titleScreen>().hideFondJaune(); 
		titleScreen.GetComponent<titleScreen>().hidePlyrElevator(); 
		titleScreen.GetComponent<titleScreen>().hideElevator_Button();

		// BroadcastMessage calls onRestartButtonClick on every component of the main camera's
		// object and its children; with the default options Unity logs an error if nothing there
		// receives it.
		Camera.main.BroadcastMessage("onRestartButtonClick");









		// Destroyed last, after every other step has run; Unity carries out Destroy at the end of
		// the frame.
		Destroy (GameObject.FindGameObjectWithTag("PF_MenuElevator"));
	} 
		
	/// <summary>
	/// Leaves the elevator for the game-over menu with no wait: clears the flag and text, removes
	/// both wheels, swaps the elevator UI for the hearts HUD, refreshes the two heart counters from
	/// saved values and starts the game-over coroutine.
	/// </summary>
	public void  ExitElevator ()
	{

		GlobalGameData.RetryorMenu = 1;

		GlobalGameData.Button_elevator_press = 0;

		GameObject.FindGameObjectWithTag("Txt1").GetComponent<TextMesh>().text = "" ;

		GameObject wheel = null;
		wheel  = GameObject.FindGameObjectWithTag("wheel");
		Destroy (wheel);




		GameObject wheel2 = null;
		wheel2  = GameObject.FindGameObjectWithTag("wheel2");
		Destroy (wheel2);



		GameObject titleScreen = null;
		titleScreen = GameObject.FindGameObjectWithTag ("CanvasUpperfloor");



		titleScreen.GetComponent<titleScreen>().hideFondJaune(); 
		titleScreen.GetComponent<titleScreen>().hidePlyrElevator(); 
		titleScreen.GetComponent<titleScreen>().displayHeartsHUD();
		titleScreen.GetComponent<titleScreen>().hideElevator_Button();
		Sprite sprite = null;
		Texture img = null;


		//Display Hearts 

		int Receptacle_Bank;
		int Heart_Bank;

		// The key "coeurs" is read into Heart_Bank and drives the coeur sprite, while "hearts" drives
		// the recep sprite. Each value picks a sprite by number, so a value with no matching file
		// gives a null texture.
		Heart_Bank = PlayerPrefs.GetInt("coeurs");
		Receptacle_Bank = PlayerPrefs.GetInt("hearts");

		sprite = new Sprite();
		// Each counter image is cut as a 512 by 111 pixel sprite from the loaded texture, so every
		// recepN and coeurN texture needs at least that size. For example, a saved "hearts" value
		// of 3 loads GFX/Coeurs/recep3.
		img = Resources.Load("GFX/Coeurs/recep" + Receptacle_Bank) as Texture;
		sprite = Sprite.Create(img as Texture2D, new Rect(0, 0, 512, 111), new Vector2(0.5f,0.5f));
		GameObject Object_recep = GameObject.FindGameObjectWithTag("Recep_Counter");
		Object_recep.GetComponent<UnityEngine.UI.Image>().sprite = sprite;

		sprite = new Sprite();
		img = Resources.Load("GFX/Coeurs/coeur" + Heart_Bank) as Texture;
		sprite = Sprite.Create(img as Texture2D, new Rect(0, 0, 512, 111), new Vector2(0.5f,0.5f));
		GameObject Object_heart = GameObject.FindGameObjectWithTag("Heart_Counter");
		Object_heart.GetComponent<UnityEngine.UI.Image>().sprite = sprite;







		// Menu is set to 3 before the game-over coroutine starts, so that coroutine already sees
		// the new value when its first step runs inside StartCoroutine.
		GlobalGameData.Menu = 3;

		GameObject menuGameOver = null;
		menuGameOver = GameObject.FindGameObjectWithTag("PF_MenuGameOver");
		// StartCoroutine is called on this component, so the coroutine belongs to it rather than
		// to the game-over object and stops if this component's object is destroyed or
		// deactivated.
		StartCoroutine (menuGameOver.GetComponent<GameContentGameOver>().GameOver());
		Destroy (GameObject.FindGameObjectWithTag("PF_MenuElevator"));
	}

	/// <summary>
	/// Coroutine run when the elevator button is pressed. It acts only on the first press while
	/// interrupt is 1; setting Button_elevator_press to 1 at once blocks repeat presses and ends
	/// the blink loop in elevator2. The reveal then runs on fixed waits of 1.5, 1.5 and 0.7
	/// seconds, 3.7 seconds in all, and ends by showing the elevator button again for quitting or
	/// exiting.
	/// </summary>
	public IEnumerator ElevatorButton ()
	{


		if(  GlobalGameData.Button_elevator_press == 0 && GlobalGameData.interrupt == 1){


			GlobalGameData.IconPlayTest = 1;
			GameObject titleScreen = null;
			titleScreen = GameObject.FindGameObjectWithTag ("CanvasUpperfloor");
			titleScreen.GetComponent<titleScreen>().displayPlyrElevator();
			GlobalGameData.Button_elevator_press = 1;
			// Integer Random.Range excludes its upper bound, so the drawn hero number is 26 to 34.
			int Random_Player = Random.Range (26,35);
			Sprite sprite = null;
			Texture img = null;
			GameObject button_elevator = null;
			GameObject porte_elevator = null;
			GameObject porte_elevator2 = null;
			GameObject perso_elevator = null;
			GameObject imageFlash = null;
			GameObject elevator_Screen = null;
			GameObject wheel = null;
			GameObject wheel2 = null;

			button_elevator = GameObject.FindGameObjectWithTag("Button_elevator");
			porte_elevator = GameObject.FindGameObjectWithTag ("Porte_elevator");
			porte_elevator2 = GameObject.FindGameObjectWithTag ("Porte_elevator2");
			perso_elevator = GameObject.FindGameObjectWithTag ("Perso_Zoom");
			imageFlash = GameObject.FindGameObjectWithTag ("Image_Flash");
			elevator_Screen = GameObject.FindGameObjectWithTag ("Image_Title");
			wheel = GameObject.FindGameObjectWithTag ("wheel");
			wheel2 = GameObject.FindGameObjectWithTag ("wheel2");






			sprite = new Sprite();
			img = Resources.Load("GFX/elevator_button3") as Texture;
			sprite = Sprite.Create(img as Texture2D, new Rect(0, 0, 120, 120), new Vector2(0.5f,1));
			button_elevator.GetComponent<UnityEngine.UI.Image>().sprite = sprite;

			//Displaying the final Hero before the elevator zoom

			GameObject.FindGameObjectWithTag("Elev_Arrow").GetComponent<Animation>().Play("Ar2", PlayMode.StopSameLayer);

			// Waits while the Ar2 arrow animation plays, then swaps in the drawn hero's image.
			yield return new WaitForSeconds (1.5f);



			sprite = new Sprite();
			img = Resources.Load("GFX/Personnages/hero" + Random_Player) as Texture;
			sprite = Sprite.Create(img as Texture2D, new Rect(0, 0, 473, 512), new Vector2(0.5f,0.5f));
			perso_elevator.GetComponent<UnityEngine.UI.Image>().sprite = sprite;





			// The drawn number is stored before onDisplayPlayerName2 runs, because that method
			// reads it. "Lst_Plyr_ID" keeps the last hero drawn and a per-hero key is set to 1,
			// e.g. hero 30 writes 1 under perso30.
			GlobalGameData.Heros_Count = Random_Player;
			PlayerPrefs.SetInt("Lst_Plyr_ID",Random_Player);
			PlayerPrefs.SetInt("perso" + Random_Player,1);

			porte_elevator.GetComponent<Animation>().Play("Anim_Porte_Elevator",PlayMode.StopSameLayer);
			porte_elevator2.GetComponent<Animation>().Play("Anim_Porte_Elevator2",PlayMode.StopSameLayer);

			yield return new WaitForSeconds (1.5f);

			// The flash image gets the white sprite and fades to transparent white over 0.7
			// seconds, which the later 0.7 second wait matches.
			var colorToFadeTo = new Color (1.0f,1.0f,1.0f, 0.0f);
			sprite = new Sprite();
			img = Resources.Load("GFX/menu_white") as Texture;
			sprite = Sprite.Create(img as Texture2D, new Rect(0, 0, 123, 123), new Vector2(0.5f,0.5f));
			imageFlash.GetComponent<UnityEngine.UI.Image>().sprite = sprite;
			imageFlash.GetComponent<UnityEngine.UI.Image>().CrossFadeColor(colorToFadeTo,0.7f,true,true); 

			Destroy (elevator_Screen);
			Camera.main.BroadcastMessage("PlaysoundTadaa");


			elevator_Screen = GameObject.FindGameObjectWithTag("Fond_Retry");
			GameObject PF_ScreenMenuHeart = null;
			PF_ScreenMenuHeart = Resources.Load("Prefab/PF_ScreenMenuHeart") as GameObject;
			// The heart screen prefab is placed at x 0 and z 0 at the camera's height, then
			// parented to the upper-floor canvas; setting transform.parent keeps its world
			// position.
			elevator_Screen = (GameObject)Instantiate(PF_ScreenMenuHeart,new Vector3(0,Camera.main.transform.position.y,0),Quaternion.Euler(0,0,0));
			GameObject Canvas_Upperfloor = null;
			Canvas_Upperfloor = GameObject.FindGameObjectWithTag("CanvasUpperfloor");
			elevator_Screen.transform.parent = Canvas_Upperfloor.transform;





			Vector3 screenPosition = elevator_Screen.transform.position;
			screenPosition.z = screenPosition.z - 8;
			elevator_Screen.transform.position = screenPosition;

			imageFlash.transform.parent = Canvas_Upperfloor.transform;


			titleScreen.GetComponent<titleScreen>().hideElevator();



			onDisplayPlayerName2();

			GameObject text1 = GameObject.FindGameObjectWithTag ("Txt1");
			// The run of line breaks leaves room between the heading and the hero name, which
			// onDisplayPlayerName2 has just set from Heros_Count.
			text1.GetComponent<TextMesh>().text = "You Won \n\n\n\n\n\n\n\n" + GlobalGameData.Plyr_Name + " !!!" ;
			text1.GetComponent<TextMesh>().characterSize = 0.2f;
			// The text is centered at x 0, placed 5.5 units above the camera's y and shrunk to 0.4
			// scale.
			Vector3 textPosition = text1.GetComponent<TextMesh>().transform.position;
			textPosition.x = 0;
			text1.GetComponent<TextMesh>().transform.position = textPosition;
			textPosition = text1.GetComponent<TextMesh>().transform.position;
			textPosition.y = Camera.main.transform.position.y + 5.5f;
			text1.GetComponent<TextMesh>().transform.position = textPosition;


			text1.GetComponent<TextMesh>().transform.localScale = new Vector3(0.4f,0.4f,1);
			text1.GetComponent<TextMesh>().offsetZ = 0;

			// Only depths above 10 are pulled back by 10: a z of 14 becomes 4, while a z of
			// exactly 10 stays.
			if(  text1.GetComponent<TextMesh>().transform.position.z > 10 ){
				textPosition = text1.GetComponent<TextMesh>().transform.position;
				textPosition.z = textPosition.z - 10;
				text1.GetComponent<TextMesh>().transform.position = textPosition;

			}



			// The heart screen and the coin display are then moved up in z by 2 and by 1.
			elevator_Screen = GameObject.FindGameObjectWithTag("ScreenMenuHeart");
			screenPosition = elevator_Screen.transform.position;
			screenPosition.z = screenPosition.z + 2;
			elevator_Screen.transform.position = screenPosition;


			elevator_Screen = GameObject.FindGameObjectWithTag("Coin_UI");
			screenPosition = elevator_Screen.transform.position;
			screenPosition.z = screenPosition.z + 1;
			elevator_Screen.transform.position = screenPosition;




			wheel.GetComponent<Animation>().Play("Anim_GrowWheel3",PlayMode.StopSameLayer);




			yield return new WaitForSeconds (0.7f);



			sprite = new Sprite();
			img = Resources.Load("GFX/starter") as Texture;
			sprite = Sprite.Create(img as Texture2D, new Rect(0, 0, 123, 123), new Vector2(0.5f,0.5f));
			imageFlash.GetComponent<UnityEngine.UI.Image>().sprite = sprite;




			// The 100 coins are taken only here, after the reveal has played, and the new total is
			// saved under "nb_coins" and shown at once. If the coroutine is stopped during an
			// earlier wait, no coins are taken, but the hero keys are already saved.
			GlobalGameData.scoreNbCoins -= 100;
			PlayerPrefs.SetInt("nb_coins",GlobalGameData.scoreNbCoins);
			GameObject.FindGameObjectWithTag("Score_Nb_Coins").GetComponent<TextMesh>().text = GlobalGameData.scoreNbCoins.ToString();


			titleScreen.GetComponent<titleScreen>().displayElevator_Button();





		}
	}
	/// <summary>
	/// Coroutine that opens the elevator round when interrupt is 1 and otherwise does nothing. It
	/// sets Menu to 7, clears the six text meshes, hides the other panels and shows the elevator,
	/// resets the arrow and doors, then blinks the button until another call sets
	/// Button_elevator_press to a nonzero value.
	/// </summary>
	public IEnumerator elevator2 ()
	{



		if(  GlobalGameData.interrupt == 1){










			GlobalGameData.IconPlayTest = 1;
			GlobalGameData.Menu = 7;

			GameObject.FindGameObjectWithTag("Txt1").GetComponent<TextMesh>().text = "";
			GameObject.FindGameObjectWithTag("Txt2").GetComponent<TextMesh>().text = "" ;
			GameObject.FindGameObjectWithTag("Txt3").GetComponent<TextMesh>().text = "" ;
			GameObject.FindGameObjectWithTag("Txt4").GetComponent<TextMesh>().text = "" ;
			GameObject.FindGameObjectWithTag("Txt5").GetComponent<TextMesh>().text = "" ;
			GameObject.FindGameObjectWithTag("Txt6").GetComponent<TextMesh>().text = "";



			GameObject titleScreen = null;
			titleScreen = GameObject.FindGameObjectWithTag ("CanvasUpperfloor");
			titleScreen.GetComponent<titleScreen>().hideHeartsHUD();
			titleScreen.GetComponent<titleScreen>().hideMenuRetry();
			titleScreen.GetComponent<titleScreen>().hideRetryBox();
			GlobalGameData.IconPlayTest = 1;
			titleScreen.GetComponent<titleScreen>().hideCanvasPub();
			titleScreen.GetComponent<titleScreen>().hideCanvasPub2();

			titleScreen.GetComponent<titleScreen>().hideCadeauBox();
			titleScreen.GetComponent<titleScreen>().hideBoxPerso();
			titleScreen.GetComponent<titleScreen>().hideElevator_Button();
			titleScreen.GetComponent<titleScreen>().displayElevator();


			GameObject Arrow_reinit = GameObject.FindGameObjectWithTag("Elev_Arrow");
			Quaternion arrowRotation = Arrow_reinit.transform.rotation;
			// Writes 0.65 straight into the quaternion's z component, keeping x, y and w as they
			// were.
			arrowRotation.z = 0.65f;
			Arrow_reinit.transform.rotation = arrowRotation;



			Sprite sprite = null;
			Texture img = null;


			int elevatorbutton_flag = 0;
			GameObject porte_elevator = GameObject.FindGameObjectWithTag ("Porte_elevator");
			GameObject porte_elevator2 = GameObject.FindGameObjectWithTag ("Porte_elevator2");
			Vector3 doorPosition = porte_elevator.transform.position;
			// The doors go back to fixed x positions of -3.16 and 2.77 so that each round starts
			// from the same layout.
			doorPosition.x = -3.16f;
			porte_elevator.transform.position = doorPosition;
			doorPosition = porte_elevator2.transform.position;
			doorPosition.x = 2.77f;
			porte_elevator2.transform.position = doorPosition;




			// The flag is checked only between 0.2 second waits, so the blinking stops within 0.2
			// seconds of a press. If the flag is already nonzero on entry, the loop never runs.
			// Two sprites alternate, giving a 0.4 second cycle, and the button is looked up again
			// on each pass.
			while(GlobalGameData.Button_elevator_press == 0){




				GameObject buttonElevator = GameObject.FindGameObjectWithTag("Button_elevator");
				if (elevatorbutton_flag == 0) {
					sprite = new Sprite();
					img = Resources.Load("GFX/elevator_button2") as Texture;
					sprite = Sprite.Create(img as Texture2D, new Rect(0, 0, 120, 120), new Vector2(0.5f,1));
					buttonElevator.GetComponent<UnityEngine.UI.Image>().sprite = sprite;

					elevatorbutton_flag = 1;
					yield return new WaitForSeconds(0.2f);
				}
				else {
					sprite = new Sprite();
					img = Resources.Load("GFX/elevator_button") as Texture;
					sprite = Sprite.Create(img as Texture2D, new Rect(0, 0, 120, 120), new Vector2(0.5f,1));
					buttonElevator.GetComponent<UnityEngine.UI.Image>().sprite = sprite;
					elevatorbutton_flag = 0;
					yield return new WaitForSeconds(0.2f);
				}


			}





		}
	}




	/// <summary>
	/// Sets GlobalGameData.Plyr_Name from Heros_Count with one check for each value from 0 to 35,
	/// e.g. 28 gives "Midas". Any other count leaves the previous name in place. Every check runs
	/// even after a match, but the values are distinct, so at most one applies.
	/// </summary>
	public void  onDisplayPlayerName2 ()
	{


		if(GlobalGameData.Heros_Count == 0 ){
			GlobalGameData.Plyr_Name = "Personne";
		}

		if(GlobalGameData.Heros_Count == 1 ){
			GlobalGameData.Plyr_Name = "Bob";
		}


		if(GlobalGameData.Heros_Count == 2 ){
			GlobalGameData.Plyr_Name = "Nerthal";
		}

		if(GlobalGameData.Heros_Count == 3 ){
			GlobalGameData.Plyr_Name = "O-Rocket";
		}

		if(GlobalGameData.Heros_Count == 4 ){
			GlobalGameData.Plyr_Name = "Mac Cheese";
		}

		if(GlobalGameData.Heros_Count == 5 ){
			GlobalGameData.Plyr_Name = "Princess Pinky";
		}


		if(GlobalGameData.Heros_Count == 6 ){
			GlobalGameData.Plyr_Name = "Y-Rocket";
		}

		if(GlobalGameData.Heros_Count == 7 ){
			GlobalGameData.Plyr_Name = "Mummy";
		}


		if(GlobalGameData.Heros_Count == 8 ){
			GlobalGameData.Plyr_Name = "Black Pearl";
		}

		if(GlobalGameData.Heros_Count == 9 ){
			GlobalGameData.Plyr_Name = "Leon";
		}


		if(GlobalGameData.Heros_Count == 10 ){
			GlobalGameData.Plyr_Name = "Frank";
		}

		if(GlobalGameData.Heros_Count == 11 ){
			GlobalGameData.Plyr_Name = "Karato";
		}


		if(GlobalGameData.Heros_Count == 12 ){
			GlobalGameData.Plyr_Name = "Beez";
		}

		if(GlobalGameData.Heros_Count == 13 ){
			GlobalGameData.Plyr_Name = "G-Rocket";
		}


		if(GlobalGameData.Heros_Count == 14 ){
			GlobalGameData.Plyr_Name = "Queen Fairy";
		}

		if(GlobalGameData.Heros_Count == 15 ){
			GlobalGameData.Plyr_Name = "DEN";
		}


		if(GlobalGameData.Heros_Count == 16 ){
			GlobalGameData.Plyr_Name = "Liberty";
		}

		if(GlobalGameData.Heros_Count == 17 ){
			GlobalGameData.Plyr_Name = "Bridy";
		}



		if(GlobalGameData.Heros_Count == 18 ){
			GlobalGameData.Plyr_Name = "R-Rocket";
		}

		if(GlobalGameData.Heros_Count == 19 ){
			GlobalGameData.Plyr_Name = "P-Rocket";
		}


		if(GlobalGameData.Heros_Count == 20 ){
			GlobalGameData.Plyr_Name = "Super Brain";
		}

		if(GlobalGameData.Heros_Count == 21 ){
			GlobalGameData.Plyr_Name = "B-Rocket";
		}


		if(GlobalGameData.Heros_Count == 22 ){
			GlobalGameData.Plyr_Name = "Michael";
		}

		if(GlobalGameData.Heros_Count == 23 ){
			GlobalGameData.Plyr_Name = "Astero";
		}


		if(GlobalGameData.Heros_Count == 24 ){
			GlobalGameData.Plyr_Name = "Merlin";
		}

		if(GlobalGameData.Heros_Count == 25 ){
			GlobalGameData.Plyr_Name = "Fulgutor";
		}

		if(GlobalGameData.Heros_Count == 26 ){
			GlobalGameData.Plyr_Name = "Robin";
		}

		if(GlobalGameData.Heros_Count == 27 ){
			GlobalGameData.Plyr_Name = "Katamaru";
		}


		if(GlobalGameData.Heros_Count == 28 ){
			GlobalGameData.Plyr_Name = "Midas";
		}

		if(GlobalGameData.Heros_Count == 29 ){
			GlobalGameData.Plyr_Name = "Lex";
		}


		if(GlobalGameData.Heros_Count == 30 ){
			GlobalGameData.Plyr_Name = "Soomin";

		}


		if(GlobalGameData.Heros_Count == 31 ){
			GlobalGameData.Plyr_Name = "Kotokan";
		}

		if(GlobalGameData.Heros_Count == 32 ){
			GlobalGameData.Plyr_Name = "Gummy";
		}


		if(GlobalGameData.Heros_Count == 33 ){
			GlobalGameData.Plyr_Name = "Chuck";

		}


		if(GlobalGameData.Heros_Count == 34 ){
			GlobalGameData.Plyr_Name = "MAD";

		}


		if(GlobalGameData.Heros_Count == 35 ){
			GlobalGameData.Plyr_Name = "Tuco";

		}



	}




}
