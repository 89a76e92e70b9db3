/*
 * On first launch, Awake seeds PlayerPrefs with default values and marks them saved. It then fixes
 * the frame timing and overwrites the shared GlobalGameData.constantSpeed. The coroutine Start
 * then runs the intro: it fades a tagged logo out, in and out again, spawns a prefab, and may
 * initialize advertising. It then fades the background, plays the title animation, attaches a
 * loading text to the tagged canvas and loads the "GameContent" scene. Because Awake runs before
 * Start, the seeded prefs and speed are already in place when that scene loads.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;



[System.Serializable]
public class GameManager : MonoBehaviour
{
	//* the game current state

	public int gameState;
	public GlobalGameData globalGameData;

	//* the waypoints of the camera

	public UnityScript.Lang.Array wayPoints1 = new UnityScript.Lang.Array(new object[] {
		new Vector3(0, 0, 0),
	});

	public UnityScript.Lang.Array wayPoints2 = new UnityScript.Lang.Array(new object[] {
		new Vector3(0, 0, 0),
	});

	public UnityScript.Lang.Array wayPoints3 = new UnityScript.Lang.Array(new object[] {
		new Vector3(0, 0, 0),
	});


	public UnityScript.Lang.Array wayPoints4 = new UnityScript.Lang.Array(new object[] {
		new Vector3(0, 0, 0),
	});

	public UnityScript.Lang.Array wayPoints5 = new UnityScript.Lang.Array(new object[] {
		new Vector3(0, 0, 0),
	});


	//* the camera y position at the end of a level


	public float lastCameraYPosition;

	public float multiplicatorX;
	public float multiplicatorY;
	public GameObject panel_Upperfloor;
	public Canvas canvas_Upperfloor;

	public int FirstPlayStatut;


	public float s_height;
	public float s_width;
	public GameObject titleScreen;


	void Awake ()
	{
		// GetInt returns 0 for a key that was never set, so 0 marks a first run; once "Start"
		// holds 1 this block is skipped on every later launch.
		FirstPlayStatut = PlayerPrefs.GetInt ("Start");         
		if (FirstPlayStatut == 0) {
			FirstPlayStatut = 1;         
			PlayerPrefs.SetInt ("Start", 1);
			PlayerPrefs.SetInt ("Lst_Plyr_ID", 1);
			// perso1 to perso25 get values rising from 0 to 5000, and perso26 to perso35 get 0.
			PlayerPrefs.SetInt ("perso1", 0);
			PlayerPrefs.SetInt ("perso2", 25);
			PlayerPrefs.SetInt ("perso3", 50);
			PlayerPrefs.SetInt ("perso4", 75);
			PlayerPrefs.SetInt ("perso5", 100);
			PlayerPrefs.SetInt ("perso6", 150);
			PlayerPrefs.SetInt ("perso7", 200);
			PlayerPrefs.SetInt ("perso8", 250);
			PlayerPrefs.SetInt ("perso9", 300);
			PlayerPrefs.SetInt ("perso10", 350);
			PlayerPrefs.SetInt ("perso11", 400);
			PlayerPrefs.SetInt ("perso12", 450);
			PlayerPrefs.SetInt ("perso13", 500);
			PlayerPrefs.SetInt ("perso14", 600);
			PlayerPrefs.SetInt ("perso15", 700);
			PlayerPrefs.SetInt ("perso16", 800);
			PlayerPrefs.SetInt ("perso17", 900);
			PlayerPrefs.SetInt ("perso18", 1000);
			PlayerPrefs.SetInt ("perso19", 1500);
			PlayerPrefs.SetInt ("perso20", 2000);
			PlayerPrefs.SetInt ("perso21", 2300);
			PlayerPrefs.SetInt ("perso22", 2500);
			PlayerPrefs.SetInt ("perso23", 3000);
			PlayerPrefs.SetInt ("perso24", 4000);
			PlayerPrefs.SetInt ("perso25", 5000);
			PlayerPrefs.SetInt ("perso26", 0);
			PlayerPrefs.SetInt ("perso27", 0);
			PlayerPrefs.SetInt ("perso28", 0);
			PlayerPrefs.SetInt ("perso29", 0);
			PlayerPrefs.SetInt ("perso30", 0);
			PlayerPrefs.SetInt ("perso31", 0);
			PlayerPrefs.SetInt ("perso32", 0);
			PlayerPrefs.SetInt ("perso33", 0);
			PlayerPrefs.SetInt ("perso34", 0);
			PlayerPrefs.SetInt ("perso35", 0);
			PlayerPrefs.SetInt ("pubwatch",0);
			PlayerPrefs.SetInt ("gamepubnbr",0);
			PlayerPrefs.SetInt ("hearts", 0);
			PlayerPrefs.SetInt ("coeurs", 0);
			PlayerPrefs.SetInt ("nb_coins", 0);
			PlayerPrefs.SetInt ("gamenumber", 0);
			PlayerPrefs.SetString ("timegoal", "");         
			PlayerPrefs.SetInt ("alarmgoal", 0);         
			PlayerPrefs.SetInt ("hearts", 0);         
			PlayerPrefs.SetInt ("coeurs", 0);         
			PlayerPrefs.SetInt ("nb_coins", 0);         
			PlayerPrefs.SetInt ("highscore", 0);         
			PlayerPrefs.SetInt ("charcount", 0);         
			PlayerPrefs.SetString ("timepubgoal", "");         
			PlayerPrefs.SetInt ("pub_press", 0);  
			// Writing to disk now keeps the first-run marker even if the app is killed before a
			// normal quit.
			PlayerPrefs.Save ();
			      
		}



		
		Application.targetFrameRate = 300;
		// With captureFramerate set, game time advances 1/60 s per rendered frame whatever the
		// real time, so each WaitForSeconds in Start counts frames: 4.4 s is 264 frames, about
		// 0.88 real seconds at the 300 fps target.
		Time.captureFramerate = 60;
		Time.timeScale = 1.0f;
		GlobalGameData.constantSpeed = 0.23f;
		// The product is divided as an int before the float assignment, so the fraction is
		// dropped: 1921 * 85 / 100 gives 1632, not 1632.85.
		s_height = Screen.height * 85 / 100;
		s_width = Screen.width * 85 / 100;

	}

	  	/// <summary>
	  	/// Because Start returns IEnumerator, Unity runs it as a coroutine, and each yield pauses
	  	/// the intro without blocking other frames.
	  	/// </summary>
	  	IEnumerator Start ()
	{


		Color colorToFadeTo;

		colorToFadeTo = new Color (1f, 1f, 1f, 0);
		// The last two arguments make the fade ignore timeScale and change only alpha; alpha 0
		// hides the logo over 0.4 s.
		GameObject.FindGameObjectWithTag ("LogoCB").GetComponent<Image> ().CrossFadeColor (colorToFadeTo, 0.4f, true, true);
		yield return new WaitForSeconds (4.4f);

		colorToFadeTo = new Color (1f, 1f, 1f, 1f);
		GameObject.FindGameObjectWithTag ("LogoCB").GetComponent<Image> ().CrossFadeColor (colorToFadeTo, 0.4f, true, true);
		yield return new WaitForSeconds (3f);

		colorToFadeTo = new Color (1f, 1f, 1f, 0);
		GameObject.FindGameObjectWithTag ("LogoCB").GetComponent<Image> ().CrossFadeColor (colorToFadeTo, 0.4f, true, true);
		yield return new WaitForSeconds (0.4f);

		GameObject PF_GCLogIn = (GameObject)Resources.Load ("Prefab/PF_GCLogIn");
		GameObject.Instantiate (PF_GCLogIn, new Vector3 (0, 0, 7), 	Quaternion.Euler (0, 0, 0));


		// Only an Error result skips ads, so an in-progress Undetermined result still lets
		// initialization go ahead.
		ConnectionTesterStatus cnxStatus = Network.TestConnection ();
		if (cnxStatus != ConnectionTesterStatus.Error) {
			Debug.Log ("Ads initializing");
			if (Advertisement.isSupported) {
				Debug.Log ("Platform supported");
				Advertisement.allowPrecache = true;
				Advertisement.Initialize ("UNITY_ADS_GAME_ID");
			}
		}
		colorToFadeTo = new Color (1f, 1f, 1f, 0);
		GameObject.FindGameObjectWithTag ("fond_ecran2").GetComponent<Image> ().CrossFadeColor (colorToFadeTo, 0.4f, true, true);
		yield return new WaitForSeconds (0.4f);


		// StopAll halts any other clip on that Animation component before Anim_Titre starts.
		GameObject.FindGameObjectWithTag ("Overlay_Title").GetComponent<Animation> ().Play ("Anim_Titre", PlayMode.StopAll);
		yield return new WaitForSeconds (1f);



		GameObject titleScreen = null;
		titleScreen = GameObject.FindGameObjectWithTag ("CanvasUpperfloor");
		GameObject LoadingTxt = null;
		GameObject PF_LoadingTxt = null;
		PF_LoadingTxt = (GameObject)Resources.Load ("Prefab/Txtest");
		LoadingTxt = (GameObject)GameObject.Instantiate (PF_LoadingTxt, new Vector3 (-4, -12, 0), Quaternion.Euler (0, 0, 0));
		// Setting transform.parent keeps the world position, so the z shift below is applied to
		// the spawned position: z 0 becomes -19.
		LoadingTxt.transform.parent = titleScreen.transform;

		Vector3 loadingPosition = LoadingTxt.transform.position;
		loadingPosition.z = loadingPosition.z - 19;
		LoadingTxt.transform.position = loadingPosition;




		// A single-mode load unloads the current scene, so this object and its coroutine end here.
		SceneManager.LoadScene ("GameContent");

	}
}
