/*
 * Builds the game-over screen and handles the buttons shown on it. GameOver is a coroutine that
 * clears the shared text slots Txt1 to Txt6 and saves a new high score. It then lays out, in turn,
 * the checkpoint retry box, the ad box, the new-character box and the gift timer box, reading and
 * writing PlayerPrefs and the static GlobalGameData flags as it goes. WaitRestartButton and
 * GlobalGameData.interrupt become 1 only at the end of GameOver; fadeToRetry and fadeToRestart
 * check both, while RetryButton and RestartButton check interrupt. The fade coroutines hide the
 * menu, fade in a backdrop and call RetryButton or RestartButton, which set gameState to -1,
 * destroy the menu object and broadcast Start to the main camera. ShareButton reuses Txt1 to Txt4
 * for a share panel, and ExitShareButton redraws the game-over screen by rerunning GameOver with
 * RetryorMenu at 1.
 */
using UnityEngine;
using System;
using System.Collections;

/// <summary>
/// ExitShareButton finds this component on the object tagged PF_MenuGameOver, and RestartButton and
/// RetryButton destroy that object by the same tag when a new run starts.
/// </summary>
[System.Serializable]
public class GameContentGameOver : MonoBehaviour
{
    public GlobalGameData globalGameData;
    /// <summary>
    /// Is 0 while GameOver builds the screen and 1 once the screen waits for input. fadeToRetry and
    /// fadeToRestart act only at 1, and fadeToRestart clears it again before it restarts.
    /// </summary>
    public int WaitRestartButton;
    /// <summary>
    /// Step of the gift timer, loaded from and saved to the "alarmgoal" key. Values 0 to 4 each
    /// pick a wait and move up by one, while 5 stays at 5 and repeats the 120-minute wait.
    /// </summary>
    public int AlarmNumber;

    /// <summary>
    /// Transform.position returns a copy of the Vector3 struct, so each helper changes one axis of
    /// that copy and assigns the whole vector back. Writing t.position.x directly would not
    /// compile.
    /// </summary>
    private static void SetX(Transform t, float x)
    {
        Vector3 p = t.position;
        p.x = x;
        t.position = p;
    }

    private static void SetY(Transform t, float y)
    {
        Vector3 p = t.position;
        p.y = y;
        t.position = p;
    }

    private static void SetZ(Transform t, float z)
    {
        Vector3 p = t.position;
        p.z = z;
        t.position = p;
    }

    /// <summary>
    /// Runs once per game over, and again without waits from ExitShareButton. The yields are the
    /// only points where time passes. With RetryorMenu at 1 and no new high score, none of them is
    /// reached, and the whole screen is built within a single call.
    /// </summary>
    public virtual IEnumerator GameOver()
    {
        // BroadcastMessage reaches every component with a HideHand method on the main camera and
        // its children. The same message is sent again once all boxes are laid out.
        Camera.main.BroadcastMessage("HideHand");

        // Resetting Arcade Mode
        GlobalGameData.interrupt = 0;
        // retryBoxShown 1 means the retry box was shown, so the retry-heart button animation plays
        // later on.
        int retryBoxShown = 0;
        // Stays 0 unless the ad box is shown below, where it becomes 1.
        GlobalGameData.icon_play_beat = 0;
        int giftArrived = 0;
        WaitRestartButton = 0;
        GlobalGameData.Menu = 3; // high score menu
        GlobalGameData.MainorRetry = 1; // main menu (at first)

        // PlayerPrefs.GetInt returns 0 for a missing key, so on a first run any score above 0
        // counts as a new high score.
        int highscore = PlayerPrefs.GetInt("highscore"); // current high score
        int Heart_Bank = 0;
        // The banked heart count under "coeurs". It is read once here to choose the retry text,
        // and fadeToRetry and RetryButton read it again themselves when pressed.
        Heart_Bank = PlayerPrefs.GetInt("coeurs");

        // These six slots are shared by the retry, ad, character, gift and share texts, so all of
        // them start empty. A slot whose branch below is skipped stays empty.
        GameObject.FindGameObjectWithTag("Txt1").GetComponent<TextMesh>().text = "";
        GameObject.FindGameObjectWithTag("Txt2").GetComponent<TextMesh>().text = "";
        GameObject.FindGameObjectWithTag("Txt3").GetComponent<TextMesh>().text = "";
        GameObject.FindGameObjectWithTag("Txt4").GetComponent<TextMesh>().text = "";
        GameObject.FindGameObjectWithTag("Txt5").GetComponent<TextMesh>().text = "";
        GameObject.FindGameObjectWithTag("Txt6").GetComponent<TextMesh>().text = "";

        // RetryorMenu 0 means the screen is being shown fresh, with waits and entry animations.
        // ExitShareButton sets it to 1 to redraw the same screen immediately, with no waits or
        // animations.
        if (GlobalGameData.RetryorMenu == 0)
        {
            yield return new WaitForSeconds (0.5f);
        }

        // Every panel is shown and hidden through the titleScreen component on this object. The
        // hide calls start from a bare screen, and each branch below then displays or hides its
        // own box.
        GameObject titleScreen = GameObject.FindGameObjectWithTag("CanvasUpperfloor");

        titleScreen.GetComponent<titleScreen>().hideTitre();
        titleScreen.GetComponent<titleScreen>().hidePauseHUD();
        titleScreen.GetComponent<titleScreen>().hideMenuStart();
        titleScreen.GetComponent<titleScreen>().hideCadeauBox();
        titleScreen.GetComponent<titleScreen>().hideBoxPerso();
        titleScreen.GetComponent<titleScreen>().hideRetry_Screen();
        titleScreen.GetComponent<titleScreen>().hideStartControl();
        titleScreen.GetComponent<titleScreen>().hideElevator();
        titleScreen.GetComponent<titleScreen>().hideFondTitre();

        // if score higher than high score, we save it as the high score
        if (GlobalGameData.scoreNbFloors > highscore) {
            // The test is strictly greater, so a score equal to the saved high score leaves the
            // banner, PlayerPrefs and the leaderboard untouched. displayHighscore runs as its own
            // coroutine while this one carries on.
            StartCoroutine( titleScreen.GetComponent<titleScreen>().displayHighscore() );
            
            PlayerPrefs.SetInt("highscore", GlobalGameData.scoreNbFloors);
            // Shows the value just saved, so the label and PlayerPrefs agree.
            GameObject.FindGameObjectWithTag("Nom_Level").GetComponent<TextMesh>().text = "Top: "+PlayerPrefs.GetInt("highscore").ToString() ;
            // post to leaderboard
            
            
            long myScore = GlobalGameData.scoreNbFloors;
            // ReportScore is called only for a signed-in local user. Otherwise the score goes
            // nowhere beyond the log line.
            if (Social.localUser.authenticated)
			{
				Debug.Log("Je poste le score");
                // The result arrives asynchronously through HighScoreCheck, which only logs it. No
                // retry is made.
                Social.ReportScore( myScore, "YOUR_LEADERBOARD_ID" , HighScoreCheck);
			}
			else {
				Debug.Log("Game Center non connecté : score not submitted");
			}

            // Keeps the high-score banner on screen for 3 seconds before the rest of the menu is
            // laid out.
            yield return new WaitForSeconds(3);
            titleScreen.GetComponent<titleScreen>().hideHighscore();
        }
        
        // Checkpoints fall every 25 floors, so the retry box only appears once floor 25 is
        // reached. For example, 57 floors gives 57 - 7 = 50 and a retry at floor 50, while 24
        // floors gives 0 and no retry box.
        if ((GlobalGameData.scoreNbFloors - (GlobalGameData.scoreNbFloors % 25)) > 0)
        {
            // retryBoxShown makes the heart-button animation play later, after the upper boxes and
            // a further 0.5 s wait on a fresh screen.
            titleScreen.GetComponent<titleScreen>().displayRetryBox();
            retryBoxShown = 1;

            // Txt1 holds the retry question and Txt2 the heart count. Both branches below place
            // them the same way except for Txt1's size and depth. With hearts, Txt1 ends at size
            // 0.25 and z 0 - 18 = -18. Without hearts, it ends at size 0.17 and z 2 - 18 = -16.
            // Txt2 ends at z -16 in both.
            GameObject TxtRetry = GameObject.FindGameObjectWithTag("Txt1");
            GameObject TxtRetryCout = GameObject.FindGameObjectWithTag("Txt2");
        
            // With 3 banked hearts the count reads "X 3". With none, the text asks the player to
            // buy hearts and the count is fixed at "X 0".
            if (Heart_Bank > 0)
                    {
                        TxtRetry.GetComponent<TextMesh>().text = "Retry at floor " + (GlobalGameData.scoreNbFloors - (GlobalGameData.scoreNbFloors % 25)).ToString() + " ?";
                        TxtRetry.GetComponent<TextMesh>().characterSize = 0.25f;
                        SetX(TxtRetry.transform, 0);
                        // Y is taken from the camera, so the text follows wherever the camera
                        // stopped when the game ended, while x and z are absolute.
                        SetY(TxtRetry.transform, Camera.main.transform.position.y - 7);
                        SetZ(TxtRetry.transform, 0);
                        TxtRetry.transform.localScale = new Vector3(0.4f,0.4f,1);
                        TxtRetry.GetComponent<TextMesh>().offsetZ = 2.99f;

                        // MainorRetry is set to 1 at the start of this method, so the shift of 18
                        // toward the camera always applies here.
                        if (GlobalGameData.MainorRetry == 1)
                        {
                        SetZ(TxtRetry.transform, TxtRetry.transform.position.z - 18);
                        }

                        TxtRetryCout.GetComponent<TextMesh>().text = "X "+Heart_Bank;
                        TxtRetryCout.GetComponent<TextMesh>().characterSize = 0.2f;
                        SetX(TxtRetryCout.transform, 10);
                        SetY(TxtRetryCout.transform, Camera.main.transform.position.y - 13.5f);
                        SetZ(TxtRetryCout.transform, 2);
                        TxtRetryCout.transform.localScale = new Vector3(0.5f,0.5f,1);
                        TxtRetryCout.GetComponent<TextMesh>().offsetZ = 2.99f;

                        if (GlobalGameData.MainorRetry == 1)
                        {
                        SetZ(TxtRetryCout.transform, TxtRetryCout.transform.position.z - 18);
                        }
                    }
                    else
                    {
                        TxtRetry.GetComponent<TextMesh>().text = "Buy Hearts to retry at floor " + (GlobalGameData.scoreNbFloors - (GlobalGameData.scoreNbFloors % 25)).ToString() + " ?";
                        TxtRetry.GetComponent<TextMesh>().characterSize = 0.17f;
                        SetX(TxtRetry.transform, 0);
                        SetY(TxtRetry.transform, Camera.main.transform.position.y - 7);
                        SetZ(TxtRetry.transform, 2);
                        TxtRetry.transform.localScale = new Vector3(0.4f,0.4f,1);
                        TxtRetry.GetComponent<TextMesh>().offsetZ = 2.99f;

                        if (GlobalGameData.MainorRetry == 1)
                        {
                        SetZ(TxtRetry.transform, TxtRetry.transform.position.z - 18);
                        }

                        TxtRetryCout.GetComponent<TextMesh>().text = "X 0";
                        TxtRetryCout.GetComponent<TextMesh>().characterSize = 0.2f;
                        SetX(TxtRetryCout.transform, 10);
                        SetY(TxtRetryCout.transform, Camera.main.transform.position.y - 13.5f);
                        SetZ(TxtRetryCout.transform, 2);
                        TxtRetryCout.transform.localScale = new Vector3(0.5f,0.5f,1);
                        TxtRetryCout.GetComponent<TextMesh>().offsetZ = 2.99f;

                        if (GlobalGameData.MainorRetry == 1)
                        {
                        SetZ(TxtRetryCout.transform, TxtRetryCout.transform.position.z - 18);
                        }
                    }

            // The entry animations for the retry box and its texts play only on a fresh screen. On
            // a redraw the box just appears where it was placed.
            if (GlobalGameData.RetryorMenu == 0)
            {
                GameObject RetryBox = GameObject.FindGameObjectWithTag("RetryBox");
                GameObject RetryHeartButton = GameObject.FindGameObjectWithTag("Button_Retry_Coeur");
                // The heart button is placed 35 to the right of the camera and 14 below it, at
                // scale 2 in x and y with its z scale kept, before its animation starts.
                SetX(RetryHeartButton.transform, Camera.main.transform.position.x + 35);
                SetY(RetryHeartButton.transform, Camera.main.transform.position.y - 14);
                RetryHeartButton.transform.localScale = new Vector3(2, 2, RetryHeartButton.transform.localScale.z);
                // PlayMode.StopAll stops any other clip on the same Animation component, so each
                // clip starts from its beginning.
                RetryHeartButton.GetComponent<Animation>().Play("Anim_RetryKaddy", PlayMode.StopAll);
                RetryBox.GetComponent<Animation>().Play("Anim_Retry", PlayMode.StopAll);
                GameObject.FindGameObjectWithTag("Txt1").GetComponent<Animation>().Play("Anim_RetryTxt1", PlayMode.StopAll);
                GameObject.FindGameObjectWithTag("Txt2").GetComponent<Animation>().Play("Anim_RetryTxtest", PlayMode.StopAll);

                yield return new WaitForSeconds (0.25f);
                // The retry sound comes 0.25 s after these animations start, and the next box
                // waits another 0.25 s.
                Camera.main.BroadcastMessage("PlaysoundRetryBox");
                yield return new WaitForSeconds (0.25f);
            }
        }
        else
        {
            // Below floor 25, retryBoxShown stays 0, so the heart-button animation further down is
            // skipped.
            GameObject.FindGameObjectWithTag("Txt1").GetComponent<TextMesh>().text = "";
            GameObject.FindGameObjectWithTag("Txt2").GetComponent<TextMesh>().text = "";
            titleScreen.GetComponent<titleScreen>().hideRetryBox();
        }
        

        // PUB
        int gamepub = 0;
        // The ad box is offered only after more than 4 games. It appears when "pub_press" is 0, or
        // when it is 1 and the stored cooldown time has passed.
        if(GlobalGameData.gamepubcount > 4) {
            // A missing "pub_press" key reads as 0, so the box shows. A stored value other than 0
            // or 1 keeps the box hidden.
            if (PlayerPrefs.GetInt("pub_press") == 0)
                gamepub = 1;
            if (PlayerPrefs.GetInt("pub_press") == 1)
            {
                DateTime timepubgoal = new DateTime();

                string timepubgoalstr;
                timepubgoalstr = PlayerPrefs.GetString("timepubgoal");
                // If "timepubgoal" is missing or can't be parsed, timepubgoal stays
                // DateTime.MinValue, so the check below passes and the ad box is shown.
                DateTime.TryParse(timepubgoalstr, out timepubgoal);

                // A goal already in the past, even by a second, shows the box. A goal still ahead
                // keeps it hidden until a later game over.
                if (timepubgoal < System.DateTime.Now)
                    gamepub = 1;
           }
        }
        // Txt3 is positioned only when the ad box shows. In the hidden case only its text is
        // cleared, so it keeps whatever position it had.
        GameObject TxtGet = GameObject.FindGameObjectWithTag("Txt3");
                    if (gamepub == 1) {
                        SetX(TxtGet.transform, -4);
                        SetY(TxtGet.transform, Camera.main.transform.position.y + 2.34f);
                        TxtGet.transform.localScale = new Vector3(0.4f,0.4f,1);
                        TxtGet.GetComponent<TextMesh>().text = "Get some    ?";
                        TxtGet.GetComponent<TextMesh>().characterSize = 0.27f;

                        GlobalGameData.icon_play_beat = 1;

                        titleScreen.GetComponent<titleScreen>().displayCanvasPub();

                        if (GlobalGameData.RetryorMenu == 0)
                        {
                        // IconPlayTest is cleared only on a fresh show. fadeToRetry,
                        // fadeToRestart, RetryButton and ShareButton set it back to 1.
                        GlobalGameData.IconPlayTest = 0;

                        GameObject.FindGameObjectWithTag("Box_Pub").GetComponent<Animation>().Play("Anim_Pub", PlayMode.StopAll);
                        GameObject.FindGameObjectWithTag("Piece_Pub").GetComponent<Animation>().Play("Anim_Coin", PlayMode.StopAll);
                        GameObject.FindGameObjectWithTag("Txt3").GetComponent<Animation>().Play("Anim_PubTxt", PlayMode.StopAll);
                        GameObject.FindGameObjectWithTag("Icon_Play").GetComponent<Animation>().Play("Anim_IconPlay1", PlayMode.StopAll);

                        if (GlobalGameData.RetryorMenu == 0)
                        {
                            yield return new WaitForSeconds (0.25f);
                        }
                        Camera.main.BroadcastMessage("PlaysoundPubBox");

                        if (GlobalGameData.RetryorMenu == 0)
                        {
                            yield return new WaitForSeconds (0.25f);
                        }
                        }
                        // Resets the in-memory game counter from the saved value once the ad box
                        // has been shown.
                        GlobalGameData.gamepubcount = PlayerPrefs.GetInt("gamepubnbr");
                    }
                    else {
                        GlobalGameData.icon_play_beat = 0;

                        TxtGet.GetComponent<TextMesh>().text = "";
                        // Both ad canvases are hidden here, while the shown case calls only
                        // displayCanvasPub.
                        titleScreen.GetComponent<titleScreen>().hideCanvasPub();
                        titleScreen.GetComponent<titleScreen>().hideCanvasPub2();
                    }
                
        // Set to 1 when the character box or the gift box played its entry animation. It drives a
        // single click sound for both boxes.
        int upperBoxAnimated = 0;
        GameObject TxtPersoCado = GameObject.FindGameObjectWithTag("Txt6");
        // 100 coins or more offers the new-character box; 99 does not.
        if (GlobalGameData.scoreNbCoins >= 100) {
            titleScreen.GetComponent<titleScreen>().displayBoxPerso();
            
            TxtPersoCado.GetComponent<TextMesh>().text = "New Character";
            TxtPersoCado.GetComponent<TextMesh>().characterSize = 0.16f;
            SetX(TxtPersoCado.transform, 8.35f);
            SetY(TxtPersoCado.transform, Camera.main.transform.position.y + 15.3f);
            TxtPersoCado.transform.localScale = new Vector3(0.4f, 0.4f, 1);
            TxtPersoCado.GetComponent<TextMesh>().offsetZ = 2.99f;
            if (GlobalGameData.RetryorMenu == 0)
            {   
            GameObject.FindGameObjectWithTag("Box_Perso").GetComponent<Animation>().Play("Anim_Perso", PlayMode.StopAll);
            GameObject.FindGameObjectWithTag("Txt6").GetComponent<Animation>().Play("Anim_PersoTxt", PlayMode.StopAll);
            upperBoxAnimated = 1;
            }
        }
        else {
            TxtPersoCado.GetComponent<TextMesh>().text = "";
            titleScreen.GetComponent<titleScreen>().hideBoxPerso();
            upperBoxAnimated = 0;
        }
        // IF FIRST GAME WE SET THE GAME COUNT TOMORROW
         if (GlobalGameData.gamecount == 0){
            // The checks run from 5 down to 0, so an increment made in one branch is never seen by
            // a later check, and exactly one wait is chosen for 0 to 5: 3, 6, 15, 30, 60 or 120
            // minutes. For example, a stored 2 sets the goal 15 minutes ahead and saves 3. Any
            // other value leaves timegoalhier at DateTime.MinValue and is saved unchanged.
            DateTime timegoalhier = new DateTime();

            // A missing "alarmgoal" reads as 0, which gives the shortest wait.
            AlarmNumber = PlayerPrefs.GetInt("alarmgoal");
            if ( AlarmNumber == 5)
                timegoalhier = System.DateTime.Now.AddMinutes(120);

            if ( AlarmNumber == 4)
            {
                timegoalhier = System.DateTime.Now.AddMinutes(60);
                AlarmNumber = AlarmNumber + 1;
            }

            if ( AlarmNumber == 3)
            {
                timegoalhier = System.DateTime.Now.AddMinutes(30);
                AlarmNumber = AlarmNumber + 1;
            }

            if ( AlarmNumber == 2)
            {
                timegoalhier = System.DateTime.Now.AddMinutes(15);
                AlarmNumber = AlarmNumber + 1;
            }

            if ( AlarmNumber == 1)
            {
                timegoalhier = System.DateTime.Now.AddMinutes(6);
                AlarmNumber = AlarmNumber + 1;
            }

            if ( AlarmNumber == 0)
            {
                timegoalhier = System.DateTime.Now.AddMinutes(3);
                AlarmNumber = AlarmNumber + 1;
            }

                string timegoalhierstr;
                // Stored with the current culture's default format and read back with
                // DateTime.TryParse, which also uses the current culture. A change of device
                // locale between the write and the read can make the parse fail.
                timegoalhierstr = timegoalhier.ToString();

                // The goal is written only while gamecount is 0. Right after this, gamecount is
                // set to 1 and saved as "gamenumber", so this method reads the same goal back on
                // later game overs instead of setting a new one.
                PlayerPrefs.SetString("timegoal", timegoalhierstr);
                PlayerPrefs.SetInt("alarmgoal", AlarmNumber);

                GlobalGameData.gamecount = 1; // 1 le prochain coup on cumule les jeux
                PlayerPrefs.SetInt("gamenumber", GlobalGameData.gamecount);
        }
        

        string timegoalstr;
            
        // Read back on every game over, whether or not it was just written. A missing or
        // unparsable value leaves timegoal at DateTime.MinValue, which the check below treats as a
        // gift that has arrived.
        timegoalstr = PlayerPrefs.GetString("timegoal");

        DateTime timegoal = new DateTime();
        DateTime.TryParse(timegoalstr, out timegoal);

        GameObject TxtCadeau = GameObject.FindGameObjectWithTag("Txt4");
        GameObject TxtCadeau2 = GameObject.FindGameObjectWithTag("Txt5");
        // TIMER HERE
        if (timegoal > System.DateTime.Now.AddMinutes(1)) {

            // The countdown shows only while more than a minute remains. A goal 10 minutes ahead
            // shows the timer, while one 40 seconds ahead already counts as arrived. Both branches
            // display the gift box, and only the arrived branch adds the inner box.
            titleScreen.GetComponent<titleScreen>().displayCadeauBox();
            
            TxtCadeau.GetComponent<TextMesh>().text = "GIFT IN:";
            TxtCadeau.GetComponent<TextMesh>().characterSize = 0.16f;
            SetX(TxtCadeau.transform, -8.53f);
            SetY(TxtCadeau.transform, Camera.main.transform.position.y + 15.3f);
            TxtCadeau.transform.localScale = new Vector3(0.4f, 0.4f, 1);
            TxtCadeau.GetComponent<TextMesh>().offsetZ = 2.99f;

            // Steps z down by whole units until it is at most 2, so the text sits in front of the
            // boxes. If it is already at 2 or less, it stays where it is.
            while (TxtCadeau.transform.position.z > 2) {
                SetZ(TxtCadeau.transform, TxtCadeau.transform.position.z - 1);
            }

                // The cast truncates toward zero, so 9 minutes 59 seconds left shows "9 MIN.".
                // Because this branch needs more than a minute left, the shown value is at least
                // 1.
                long minutesLeft = 0;
                // The whole wait in minutes, so a goal 2 hours 5 minutes away shows "125 MIN.".
                // Only AlarmNumber 5 sets a goal beyond an hour.
                minutesLeft = (long)(timegoal - System.DateTime.Now).TotalMinutes;  

                TxtCadeau2.GetComponent<TextMesh>().text = minutesLeft + " MIN.";
                TxtCadeau2.GetComponent<TextMesh>().characterSize = 0.3f;
                SetX(TxtCadeau2.transform, -8.53f);
                SetY(TxtCadeau2.transform, Camera.main.transform.position.y + 11.9f);
                TxtCadeau2.transform.localScale = new Vector3(0.4f, 0.4f, 1);
                TxtCadeau2.GetComponent<TextMesh>().offsetZ = 2.99f;

                while (TxtCadeau2.transform.position.z > 2) {
                    SetZ(TxtCadeau2.transform, TxtCadeau2.transform.position.z - 1);
                }

                if (GlobalGameData.RetryorMenu == 0)
                {
                // Txt5 is filled and animated only in the countdown branch. In the arrived branch
                // it stays empty from the clear at the start.
                GameObject.FindGameObjectWithTag("Box_Cado").GetComponent<Animation>().Play("Anim_Cado", PlayMode.StopAll);
                GameObject.FindGameObjectWithTag("Txt4").GetComponent<Animation>().Play("Anim_CadoTxt", PlayMode.StopAll);
                GameObject.FindGameObjectWithTag("Txt5").GetComponent<Animation>().Play("Anim_CadoTxt2", PlayMode.StopAll);
                upperBoxAnimated = 1;
                }
        }
        else {
            titleScreen.GetComponent<titleScreen>().displayCadeauBox();
            // displayBoxCadoBox shows the inner gift box. Its first animation plays in this branch
            // and its second after the retry button.
            titleScreen.GetComponent<titleScreen>().displayBoxCadoBox();

            TxtCadeau.GetComponent<TextMesh>().text = "GIFT arrived!";
            TxtCadeau.GetComponent<TextMesh>().characterSize = 0.16f;
            SetX(TxtCadeau.transform, -8.53f);
            SetY(TxtCadeau.transform, Camera.main.transform.position.y + 15.3f);
            TxtCadeau.transform.localScale = new Vector3(0.4f, 0.4f, 1);
            TxtCadeau.GetComponent<TextMesh>().offsetZ = 2.99f;

            // Flags the gift box for its second opening animation further down.
            giftArrived = 1;
            
            while (TxtCadeau.transform.position.z > 2) {
                    SetZ(TxtCadeau.transform, TxtCadeau.transform.position.z - 1);
                }

            if (GlobalGameData.RetryorMenu == 0)
                {
                GameObject.FindGameObjectWithTag("Box_Cado").GetComponent<Animation>().Play("Anim_Cado", PlayMode.StopAll);
                GameObject.FindGameObjectWithTag("Txt4").GetComponent<Animation>().Play("Anim_CadoTxt", PlayMode.StopAll);
                GameObject.FindGameObjectWithTag("Box_CadoBox").GetComponent<Animation>().Play("Anim_CadoBox1", PlayMode.StopAll);
                upperBoxAnimated = 1;
                }
        }

                // The retry menu is displayed once every box is placed, whether or not the retry
                // box showed.
                titleScreen.GetComponent<titleScreen>().displayMenuRetry();

                

        // upperBoxAnimated is set only inside the fresh-screen blocks, so on a redraw it stays 0
        // and this sound is skipped.
        if (upperBoxAnimated == 1) {
                //CLICK SOUND
                    if (GlobalGameData.RetryorMenu == 0)
                    {
                        yield return new WaitForSeconds (0.25f);
                    }
                Camera.main.BroadcastMessage("PlaysoundUpperBox");
            }

        //BUTTON
        if (retryBoxShown == 1) {
                // Unlike the upper boxes, this animation also plays on a redraw, just without the
                // 0.5 s wait.
                if (GlobalGameData.RetryorMenu == 0)
                {
                    yield return new WaitForSeconds (0.5f);
                }
            GameObject Button_Retry_Coeur = GameObject.FindGameObjectWithTag("Button_Retry_Coeur");
            Button_Retry_Coeur.GetComponent<Animation>().Play("Anim_RetryHeart", PlayMode.StopAll);
            retryBoxShown = 0;
        }

        //MANNE
        if (giftArrived == 1) {
                // The inner box's second animation also plays on a redraw when the gift has
                // arrived. The 0.7 s and 0.1 s waits apply only to a fresh screen.
                if (GlobalGameData.RetryorMenu == 0)
                    {
                        yield return new WaitForSeconds (0.7f);
                    }
                    GameObject.FindGameObjectWithTag("Box_CadoBox").GetComponent<Animation>().Play("Anim_CadoBox2", PlayMode.StopAll);
                    giftArrived = 0;
                     if (GlobalGameData.RetryorMenu == 0)
                        {
                            yield return new WaitForSeconds (0.1f);
                        }
            }

            // WAITING FOR RESTART BUTTON
            WaitRestartButton = 1; 
            // Menu may have been changed to 4 by ShareButton during a redraw, so it is set back to
            // the high-score menu here.
            GlobalGameData.Menu = 3; // high score menu
            Camera.main.BroadcastMessage("HideHand");

            // During this last 0.5 s pause, WaitRestartButton is already 1 but interrupt is still
            // 0, so every button handler stays inert.
            if (GlobalGameData.RetryorMenu == 0)
    {
        yield return new WaitForSeconds(0.5f);
    }

    // interrupt becomes 1 only after the whole screen is built. fadeToRetry, fadeToRestart,
    // RestartButton and RetryButton do nothing until then, so a button pressed early is ignored.
    GlobalGameData.interrupt = 1;
    }

    /// <summary>
    /// Waits waitTime seconds, then clears IconPlayTest.
    /// </summary>
    public virtual IEnumerator SychroIcon(float waitTime) {
        yield return new WaitForSeconds(waitTime);
        GlobalGameData.IconPlayTest = 0;
    }

    //RETRY MENU
    public virtual IEnumerator fadeToRetry() {
        // The heart bank is read fresh at the press rather than taken from GameOver, so a purchase
        // made while the screen is up is counted.
        int Heart_Bank = 0;
                        Heart_Bank = PlayerPrefs.GetInt("coeurs");
                        // Needs at least one banked heart, and the screen must have finished
                        // building. With no banked heart the heart purchase menu is opened through
                        // Menu_Heart; a press before the screen is built is ignored.
                        if (Heart_Bank > 0 && WaitRestartButton == 1 && GlobalGameData.interrupt == 1) {
                        GameObject titleScreen = null;
                        // The floor, coin and top-score labels are blanked, and the Coin_UI object
                        // is destroyed rather than hidden.
                        GameObject.FindGameObjectWithTag("Score_Nb_Floors").GetComponent<TextMesh>().text = "";
                        GameObject.FindGameObjectWithTag("Score_Nb_Coins").GetComponent<TextMesh>().text = "";
                        GameObject.FindGameObjectWithTag("Nom_Level").GetComponent<TextMesh>().text = "";
                        GameObject coinUIGameObject = GameObject.FindGameObjectWithTag("Coin_UI");
                        
                        Destroy(coinUIGameObject);

                        // heart icon slip (appear or disappear also in titleScreen.js)
                            GlobalGameData.IconPlayTest = 1;
                            Sprite spriteHearts = null;
                            Texture Hearts_Image = null;
                            spriteHearts = new Sprite();
                            // The sprite name carries the heart count, for example "coeur3" for 3
                            // hearts. A count with no matching texture gives a null load and
                            // breaks Sprite.Create.
                            Hearts_Image = (Texture)Resources.Load("GFX/Coeurs/coeur"+Heart_Bank); 
                            // The rect 0,0,512,111 with a centre pivot needs each heart texture to
                            // be at least 512 by 111 pixels.
                            spriteHearts = Sprite.Create(((Texture2D) Hearts_Image), new Rect(0,0,512,111), new Vector2(0.5f,0.5f) );
                                        
                            GameObject Heart_HUD = GameObject.FindGameObjectWithTag("Heart_Counter");
                            Heart_HUD.GetComponent<UnityEngine.UI.Image>().sprite = spriteHearts;
                            // Writes back the value just read, so the heart bank is unchanged at
                            // this point.
                            PlayerPrefs.SetInt("coeurs", Heart_Bank);

                        titleScreen = GameObject.FindGameObjectWithTag("CanvasUpperfloor");

                            titleScreen.GetComponent<titleScreen>().hideMenuRetry();
                            titleScreen.GetComponent<titleScreen>().hideRetryBox();
                            GlobalGameData.IconPlayTest = 1;
                                titleScreen.GetComponent<titleScreen>().hideCanvasPub();
                                titleScreen.GetComponent<titleScreen>().hideCanvasPub2();
                                titleScreen.GetComponent<titleScreen>().hideCadeauBox();
                                titleScreen.GetComponent<titleScreen>().hideBoxPerso();
                                titleScreen.GetComponent<titleScreen>().hidePauseHUD();
                                titleScreen.GetComponent<titleScreen>().hidePauseBIG();
                                titleScreen.GetComponent<titleScreen>().hideStartControl();
                                titleScreen.GetComponent<titleScreen>().hideTitre();
                                titleScreen.GetComponent<titleScreen>().hideFondTitre();
                                
                            // The six text slots are emptied again so that no box text shows over
                            // the retry screen.
                            GameObject.FindGameObjectWithTag("Txt1").GetComponent<TextMesh>().text = "";
                            GameObject.FindGameObjectWithTag("Txt2").GetComponent<TextMesh>().text = "";
                            GameObject.FindGameObjectWithTag("Txt3").GetComponent<TextMesh>().text = "";
                            GameObject.FindGameObjectWithTag("Txt4").GetComponent<TextMesh>().text = "";
                            GameObject.FindGameObjectWithTag("Txt5").GetComponent<TextMesh>().text = "";
                            GameObject.FindGameObjectWithTag("Txt6").GetComponent<TextMesh>().text = "";


                            titleScreen.GetComponent<titleScreen>().displayRetry_Screen();
                            Color colorToFadeTo = new Color(1f, 1f, 1f, 0f);
                            // Makes the overlay transparent almost at once, then fades it in. This
                            // gives a 0.1 s blank followed by a fade-in.
                            GameObject.FindGameObjectWithTag("Fond_Retry").GetComponent<UnityEngine.UI.Image>().CrossFadeColor(colorToFadeTo, 0.001f, true, true);
                                yield return new WaitForSeconds(0.1f);
                            colorToFadeTo = new Color( 0.85f, 0.95555f, 1, 1f);
                            
                            // The wait matches the 0.2 s fade, so RetryButton runs only once the
                            // overlay has reached full opacity.
                            GameObject.FindGameObjectWithTag("Fond_Retry").GetComponent<UnityEngine.UI.Image>().CrossFadeColor(colorToFadeTo, 0.2f, true, true);
                                yield return new WaitForSeconds(0.2f);

                               // RetryButton checks the heart bank again and does the actual
                               // restart.
                               RetryButton();
                        }
                        else if (WaitRestartButton == 1 && GlobalGameData.interrupt == 1) {
                            Camera.main.BroadcastMessage("Menu_Heart");
                        }
    }

    //RESTART MENU
    public virtual IEnumerator fadeToRestart() {
        
        
            // Both gates are checked once, at the press. After that the fade runs without further
            // checks here, and RestartButton checks interrupt again.
            if (WaitRestartButton == 1 && GlobalGameData.interrupt == 1) 
            {
            GameObject titleScreen = null;

            GlobalGameData.IconPlayTest = 1;
            GameObject.FindGameObjectWithTag("Score_Nb_Floors").GetComponent<TextMesh>().text = "";
            GameObject.FindGameObjectWithTag("Score_Nb_Coins").GetComponent<TextMesh>().text = "";
            GameObject.FindGameObjectWithTag("Nom_Level").GetComponent<TextMesh>().text = "";
            GameObject coinUIGameObject = GameObject.FindGameObjectWithTag("Coin_UI");
            
            Destroy(coinUIGameObject);


            titleScreen = GameObject.FindGameObjectWithTag("CanvasUpperfloor");
                titleScreen.GetComponent<titleScreen>().hideMenuRetry();
                titleScreen.GetComponent<titleScreen>().hideRetryBox();
                GlobalGameData.IconPlayTest = 1;
                    titleScreen.GetComponent<titleScreen>().hideCanvasPub();
                    titleScreen.GetComponent<titleScreen>().hideCanvasPub2();
                    titleScreen.GetComponent<titleScreen>().hideCadeauBox();
                    titleScreen.GetComponent<titleScreen>().hideBoxPerso();
                    titleScreen.GetComponent<titleScreen>().hidePauseHUD();
                    titleScreen.GetComponent<titleScreen>().hidePauseBIG();
                    // Unlike fadeToRetry, this path also hides the hearts HUD.
                    titleScreen.GetComponent<titleScreen>().hideHeartsHUD();
                    titleScreen.GetComponent<titleScreen>().hideStartControl();
                    titleScreen.GetComponent<titleScreen>().hideTitre();
                    titleScreen.GetComponent<titleScreen>().hideFondTitre();
            
                GameObject.FindGameObjectWithTag("Txt1").GetComponent<TextMesh>().text = "";
                GameObject.FindGameObjectWithTag("Txt2").GetComponent<TextMesh>().text = "";
                GameObject.FindGameObjectWithTag("Txt3").GetComponent<TextMesh>().text = "";
                GameObject.FindGameObjectWithTag("Txt4").GetComponent<TextMesh>().text = "";
                GameObject.FindGameObjectWithTag("Txt5").GetComponent<TextMesh>().text = "";
                GameObject.FindGameObjectWithTag("Txt6").GetComponent<TextMesh>().text = "";

                titleScreen.GetComponent<titleScreen>().displayRetry_Screen();

                Color colorToFadeTo = new Color( 1, 1, 1, 0 );
                GameObject.FindGameObjectWithTag("Fond_Retry").GetComponent<UnityEngine.UI.Image>().CrossFadeColor(colorToFadeTo, 0.001f, true, true);
		        	yield return new WaitForSeconds (0.1f);
                colorToFadeTo = new Color( 0.85f, 0.95555f, 1, 1f);
                // The fade-in takes 0.4 s, twice as long as in fadeToRetry, and the wait matches
                // it so RestartButton runs on a fully opaque overlay.
                GameObject.FindGameObjectWithTag("Fond_Retry").GetComponent<UnityEngine.UI.Image>().CrossFadeColor(colorToFadeTo, 0.4f, true, true);
                    yield return new WaitForSeconds (0.4f);

                // Cleared before restarting, so a second press during the fade can't start another
                // restart.
                WaitRestartButton = 0;
            // interrupt is still 1 here, so RestartButton goes on with the restart.
            RestartButton();
    }
     }
    
    /// <summary>
    /// Full restart from floor 0. All retry state is cleared so the next run starts with no
    /// checkpoint.
    /// </summary>
    public virtual void RestartButton() {

        // interrupt is the only gate, so a direct call works once GameOver has finished, even
        // without the fade.
        if (GlobalGameData.interrupt == 1 ) 
        {
            GlobalGameData.Retry_value = 0;
            GlobalGameData.currentRetryLevel = 0;
            GlobalGameData.scoreNbFloorsInCurrentRetryLevel = 0;
            GlobalGameData.scoreNbFloors = 0;
            // gameState -1 together with the broadcast Start below has the camera scripts begin a
            // new run.
            GlobalGameData.gameState = -1;
            // interrupt goes to 0 before the broadcast, so any further button call on this screen
            // is ignored until the next GameOver ends.
            GlobalGameData.interrupt = 0;

        GameObject titleScreen = null;
            titleScreen = GameObject.FindGameObjectWithTag("CanvasUpperfloor");
            // Removes this game-over menu object. It is recreated for the next game over.
            Destroy (GameObject.FindGameObjectWithTag("PF_MenuGameOver"));

            // BroadcastMessage calls Start on every component of the main camera and its children
            // that has one, so their set-up runs again for the new run.
            Camera.main.BroadcastMessage("Start");
        }
        

    }

    public virtual void RetryButton() {

        if (GlobalGameData.interrupt == 1 ) 
        {
            Sprite spriteHearts = null;
            Texture Hearts_Image = null;
            int Heart_Bank = 0;
                        Heart_Bank = PlayerPrefs.GetInt("coeurs");
                        // Guards against a zero heart bank when this is called directly rather
                        // than through fadeToRetry.
                        if (Heart_Bank == 0) {
                            Camera.main.BroadcastMessage("Menu_Heart");
                        }
                        else {
                        GameObject.FindGameObjectWithTag("Txt1").GetComponent<TextMesh>().text = "";
                        GameObject.FindGameObjectWithTag("Txt2").GetComponent<TextMesh>().text = "";
                        GameObject.FindGameObjectWithTag("Txt3").GetComponent<TextMesh>().text = "";
                        GameObject.FindGameObjectWithTag("Txt4").GetComponent<TextMesh>().text = "";
                        GameObject.FindGameObjectWithTag("Txt5").GetComponent<TextMesh>().text = "";
                        GameObject.FindGameObjectWithTag("Txt6").GetComponent<TextMesh>().text = "";

                        // Retry_value 1 marks the next run as starting from a checkpoint rather
                        // than from floor 0.
                        GlobalGameData.Retry_value = 1;

                            // Restarts at the last checkpoint, the score rounded down to a
                            // multiple of 25. For example, 57 floors resumes at floor 50.
                            GlobalGameData.scoreNbFloorsInCurrentRetryLevel = GlobalGameData.scoreNbFloors - (GlobalGameData.scoreNbFloors % 25);

                            // gameState is -1 here as in RestartButton, but scoreNbFloors and
                            // currentRetryLevel are left as they are.
                            GlobalGameData.gameState = -1;
                        GameObject titleScreen = null;
                        titleScreen = GameObject.FindGameObjectWithTag("CanvasUpperfloor");

                        // The hearts HUD is hidden here, after fadeToRetry has already refreshed
                        // its sprite.
                        titleScreen.GetComponent<titleScreen>().hideHeartsHUD();
                            titleScreen.GetComponent<titleScreen>().hideMenuRetry();
                            titleScreen.GetComponent<titleScreen>().hideRetryBox();
                            GlobalGameData.IconPlayTest = 1;
                                titleScreen.GetComponent<titleScreen>().hideCanvasPub();
                                titleScreen.GetComponent<titleScreen>().hideCanvasPub2();
                                titleScreen.GetComponent<titleScreen>().hideCadeauBox();
                                titleScreen.GetComponent<titleScreen>().hideBoxPerso();
                                titleScreen.GetComponent<titleScreen>().hideStartControl();
                                titleScreen.GetComponent<titleScreen>().hideFondTitre();
                                titleScreen.GetComponent<titleScreen>().hideTitre();

            		    // Cleared before the menu is destroyed, so no further button handlers act
            		    // on it.
            		    GlobalGameData.interrupt = 0;	
                        Destroy (GameObject.FindGameObjectWithTag("PF_MenuGameOver"));

                        // This is the same Start broadcast as in RestartButton. Retry_value 1 and
                        // the checkpoint floor set just above are what this path changes.
                        Camera.main.BroadcastMessage("Start");
                    }
        }
    }

    /// <summary>
    /// Swaps the game-over boxes for the share panel. Menu 4 marks the share screen, and
    /// ExitShareButton brings the game-over screen back.
    /// </summary>
    public virtual void ShareButton() {

        GlobalGameData.Menu = 4;
        GlobalGameData.IconPlayTest = 1;
        GameObject titleScreen = null;
        titleScreen = GameObject.FindGameObjectWithTag("CanvasUpperfloor");
        titleScreen.GetComponent<titleScreen>().displayShareBox();
        titleScreen.GetComponent<titleScreen>().hideHeartsHUD();
        titleScreen.GetComponent<titleScreen>().hideMenuRetry();
        titleScreen.GetComponent<titleScreen>().hideRetryBox();
                                titleScreen.GetComponent<titleScreen>().hideCanvasPub();
                                titleScreen.GetComponent<titleScreen>().hideCanvasPub2();
                                titleScreen.GetComponent<titleScreen>().hideCadeauBox();
                                titleScreen.GetComponent<titleScreen>().hideBoxPerso();

        // The share panel does not use Txt5 and Txt6, so they are emptied here, while Txt1 to Txt4
        // are overwritten below.
        GameObject TxtCadeau2 = GameObject.FindGameObjectWithTag("Txt5");
        GameObject TxtPersoCado = GameObject.FindGameObjectWithTag("Txt6");
        TxtCadeau2.GetComponent<TextMesh>().text = "";
        TxtPersoCado.GetComponent<TextMesh>().text = "";
        Camera.main.BroadcastMessage("Play_SoundIN");
        
        GameObject TxtTwitter = GameObject.FindGameObjectWithTag("Txt1");
        TxtTwitter.GetComponent<TextMesh>().text = "Twitter";
        TxtTwitter.GetComponent<TextMesh>().characterSize = 0.19f;
        SetX(TxtTwitter.transform, -5.4f);
        // All labels are placed relative to the camera's height: the two network labels 2.5 below
        // it at x -5.4 and 4.55, the prompt 7.5 below, and the note 14.5 below.
        SetY(TxtTwitter.transform, Camera.main.transform.position.y - 2.5f);
        while (TxtTwitter.transform.position.z > 2) {
                    SetZ(TxtTwitter.transform, TxtTwitter.transform.position.z - 1);
                }

        TxtTwitter.transform.localScale = new Vector3(0.4f,0.4f,1);
        // A smaller offsetZ than the game-over texts' 2.99, which keeps these labels drawn above
        // the share box.
        TxtTwitter.GetComponent<TextMesh>().offsetZ = 0.2f;

        GameObject TxtFB = GameObject.FindGameObjectWithTag("Txt2");
        TxtFB.GetComponent<TextMesh>().text = "Facebook";
        TxtFB.GetComponent<TextMesh>().characterSize = 0.19f;
        SetX(TxtFB.transform, 4.55f);
        SetY(TxtFB.transform, Camera.main.transform.position.y - 2.5f);

        while (TxtFB.transform.position.z > 2) {
                    SetZ(TxtFB.transform, TxtFB.transform.position.z - 1);
                }

        TxtFB.transform.localScale = new Vector3(0.4f,0.4f,1);
        TxtFB.GetComponent<TextMesh>().offsetZ = 0.2f;

        GameObject TxtShare = GameObject.FindGameObjectWithTag("Txt3");
        TxtShare.GetComponent<TextMesh>().text = "Share your score!";
        TxtShare.GetComponent<TextMesh>().characterSize = 0.19f;
        SetX(TxtShare.transform, 0);
        SetY(TxtShare.transform, Camera.main.transform.position.y - 7.5f);

        while (TxtShare.transform.position.z > 2) {
                    SetZ(TxtShare.transform, TxtShare.transform.position.z - 1);
                }


        TxtShare.transform.localScale = new Vector3(0.6f,0.6f,1);
        TxtShare.GetComponent<TextMesh>().offsetZ = 0.2f;
        
        GameObject TxtSeAuth = GameObject.FindGameObjectWithTag("Txt4");
        TxtSeAuth.GetComponent<TextMesh>().text = "(Make sure your accounts allows external publishings)";
        TxtSeAuth.GetComponent<TextMesh>().characterSize = 0.07f;
        SetX(TxtSeAuth.transform, 0);
        SetY(TxtSeAuth.transform, Camera.main.transform.position.y - 14.5f);

        while (TxtSeAuth.transform.position.z > 2) {
                    SetZ(TxtSeAuth.transform, TxtSeAuth.transform.position.z - 1);
                }


        TxtSeAuth.transform.localScale = new Vector3(0.6f,0.6f,1);
        TxtSeAuth.GetComponent<TextMesh>().offsetZ = 0.2f;


    }

    /// <summary>
    /// Rebuilds the game-over screen without replaying its entry sequence. interrupt is set to 1
    /// first, so the buttons stay active during the redraw.
    /// </summary>
    public virtual void ExitShareButton() {

        GlobalGameData.interrupt = 1;
        GameObject titleScreen = null;
        titleScreen = GameObject.FindGameObjectWithTag("CanvasUpperfloor");
        titleScreen.GetComponent<titleScreen>().hideShareBox();
        // Only Txt1 to Txt4 are cleared here because GameOver clears all six as it starts.
        GameObject.FindGameObjectWithTag("Txt1").GetComponent<TextMesh>().text = "";
                        GameObject.FindGameObjectWithTag("Txt2").GetComponent<TextMesh>().text = "";
                        GameObject.FindGameObjectWithTag("Txt3").GetComponent<TextMesh>().text = "";
                        GameObject.FindGameObjectWithTag("Txt4").GetComponent<TextMesh>().text = "";
        // The hearts HUD that ShareButton hid is shown again before the redraw.
        titleScreen.GetComponent<titleScreen>().displayHeartsHUD();

        Sprite spriteHearts = null;
            Texture Hearts_Image = null;
            int Heart_Bank = PlayerPrefs.GetInt("coeurs");
            // Two different keys are read: "hearts" for the receptacle sprite and "coeurs", the
            // banked count, for the heart sprite.
            int Heart_Cur = PlayerPrefs.GetInt("hearts");
            
                spriteHearts = new Sprite();
                // Refreshes the receptacle and heart HUD sprites from the saved counts, for
                // example "recep2" and "coeur3". These must exist under Resources at GFX/Coeurs.
                Hearts_Image = (Texture)Resources.Load("GFX/Coeurs/recep"+Heart_Cur); 
                // Uses the same 512 by 111 rect as fadeToRetry, so each receptacle texture needs
                // at least that size too.
                spriteHearts = Sprite.Create(((Texture2D) Hearts_Image), new Rect(0,0,512,111), new Vector2(0.5f,0.5f) );
                                        
                            GameObject Recep_HUD = GameObject.FindGameObjectWithTag("Recep_Counter");
                            Recep_HUD.GetComponent<UnityEngine.UI.Image>().sprite = spriteHearts;
                            
                spriteHearts = new Sprite();
                Hearts_Image = (Texture)Resources.Load("GFX/Coeurs/coeur"+Heart_Bank); 
                spriteHearts = Sprite.Create(((Texture2D) Hearts_Image), new Rect(0,0,512,111), new Vector2(0.5f,0.5f) );
                                        
                            GameObject Heart_HUD = GameObject.FindGameObjectWithTag("Heart_Counter");
                            Heart_HUD.GetComponent<UnityEngine.UI.Image>().sprite = spriteHearts;
                            
        // gameState is set to 2 and Menu to 3 before GameOver reruns. GameOver also sets Menu to 3
        // at its start and at its end.
        GlobalGameData.gameState = 2;
        GlobalGameData.Menu = 3;
        // With RetryorMenu at 1, GameOver skips its waits and animations, so the screen comes back
        // at once.
        GlobalGameData.RetryorMenu = 1;
        GameObject GameOverMenu = GameObject.FindGameObjectWithTag("PF_MenuGameOver");
                        // The high score is already saved, so GameOver's 3 s banner wait is
                        // skipped as well. With no yield reached, GameOver runs to its end inside
                        // this StartCoroutine call, and interrupt is 1 again when it returns.
                        StartCoroutine( GameOverMenu.GetComponent<GameContentGameOver>().GameOver() );

    }
    
   
    /// <summary>
    /// Opens a prefilled post carrying the current scoreNbFloors. The score is read at the press,
    /// so 57 floors gives "Floor n°57!" in the message.
    /// </summary>
    public virtual void ShareTweetButton() {

       string scoreNbFloorsStr;
        scoreNbFloorsStr = GlobalGameData.scoreNbFloors.ToString();

        string urlShareTwitterMessage;
        urlShareTwitterMessage = "http://twitter.com/intent/tweet";
        
        
        string lang;
        lang = "en";
        
         // Only the message and language are URL-escaped. The text includes a newline, which is
         // encoded by the escape.
         Application.OpenURL(urlShareTwitterMessage + "?text=" + WWW.EscapeURL("NEW RECORD! I've reached Floor n°" + scoreNbFloorsStr + "!\nDownload 'UPPER FLOOR' on Iphone/Android and try to get to the highest point of your life !") + "&lang=" + WWW.EscapeURL(lang));
    }
    
    
    /// <summary>
    /// Builds a feed-dialog query string from fixed values plus scoreNbFloors and opens it with
    /// Application.OpenURL.
    /// </summary>
    public virtual void ShareFBButton() {
        string appid;
        string previewlink;
        string previewimage;
        string previewname;
        string previewcaption;
        string previewdesc;
        string scoreNbFloorsStr;
        scoreNbFloorsStr = GlobalGameData.scoreNbFloors.ToString();

        appid = "YOUR_FACEBOOK_APP_ID";
        previewlink = "www.studio.example/upperfloor";
        previewimage = "http://img15.hostingpics.net/pics/296221891570385200.png";
        // These values are pasted into the URL without escaping, so they are written with %20
        // already in place of spaces.
        previewname = "I've%20reached%20floor%20"+scoreNbFloorsStr+"!";
        previewcaption = "on%20Iphone%20and%20Android";
        previewdesc = "UPPER%20FLOOR%20-%20Get%20ready%20to%20jump%20higher%20and%20higher%20in%20thousands%20of%20different%20levels!%20Collect%20dozens%20of%20characters!%20Use%20Your%20Hearts%20receptacles%20to%20reach%20new%20heights!";
        // Each value is joined in as it is, so a value holding & or # would end its parameter
        // early. The score is digits only, so only the fixed strings need care.
        Application.OpenURL("https://www.facebook.com/dialog/feed?" + "app_id="+appid+"&link="+previewlink+"&picture="+previewimage+"&"+"name="+previewname+"&caption="+previewcaption+"&"+"description="+previewdesc+"&redirect_uri=https://facebook.com/");
    }

    /// <summary>
    /// Callback handed to Social.ReportScore in GameOver. result is true when the platform accepted
    /// the score, and the outcome is only logged.
    /// </summary>
    public virtual void HighScoreCheck(bool result)
    {
        if (result == true)
            Debug.Log("Score Submitted");
        else
            Debug.Log("Score Not Submitted");
    }

    public void Main () {}
}
