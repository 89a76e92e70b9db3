/*
 * Static fields hold state shared by every script. They belong to no instance, so their values
 * carry across scene loads; the initializers give defaults, and GameManager.Awake replaces
 * constantSpeed with 0.23. Each instance of this component only sets the screen orientation when
 * it starts.
 */
using UnityEngine;
using UnityEngine.SceneManagement; /* gives access to SceneManager */

[System.Serializable]
public class  GlobalGameData : MonoBehaviour
{

	public static int currentRetryLevel;
	public static int currentRetryDifficultyLevel;
	public static int currentRetryBundleOfLevels;
	public static int nbLevelsGeneratedInCurrentRetryDifficultyLevel;
	public static int scoreNbFloorsInCurrentRetryLevel;
	public static int scoreNbFloors;
	public static	float playerScore;
	public static bool flagLevelFirstTimeDownloaded;
	public static int scoreNbCoins;
	public static int playerTopScore;
	public static int triggerSpawnNextLevel;
	public static int triggerNextLevelReached;
	public static int nbDelayedJumps;
	public static bool playerHasTheStarPower;
	public static float lastTimeBumperSoundWasTriggered;

	public static string gameManagerSceneName = "GameManager";
	/// <summary>
	/// Default of 0.2; the GameManager scene overwrites it with 0.23 in Awake.
	/// </summary>
	public static float constantSpeed = 0.2f;
	public static float jumpForce = 90f;
	public static string startLevel = "A1";
	public static float backgroundSpeed = 0.8f;
	public static float playerRemainingLives = 1;
	public static int playerDirection = 2;
	public static float gravityY = -580;
public static int Menu;
	public static float timeScale = 1;
	public static int gameState;
	public static int interrupt;
	public static int Heros_Count ;
	public static int MainorRetry;
	public static int IconPlayTest;
	public static int  RetryorMenu;
	public static int BuyHeart_interrupt;
	public static int PF_Connectnbr;
	public static int Button_elevator_press;
	public static int gamecount;
	public static int icon_play_beat;
	public static int gamepubcount;
	public static int Retry_value;

	public static int shop_interrupt;

	public static int main2_flag;

	public static int gameCenter_flag;


	public static float maxDurationBeforeSpawningBumperSound = 0.1f;


	public static int countplayer = 1 ;
	public static string Plyr_Name = "Bob";

	// Use this for initialization
	void Start ()
	{
// This runs in Start of each instance, so any scene holding this component forces portrait again
// when it loads.
Screen.orientation = ScreenOrientation.Portrait;

	}

	// Update is called once per frame
	void Update ()
	{

	}
}
