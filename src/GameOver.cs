/*
 * Gives UI buttons public handlers, each of which broadcasts one named message to the main
 * camera's hierarchy. Nothing is stored here; what happens after a click depends on whichever
 * components there define a method with that exact name. With Unity's default options,
 * BroadcastMessage logs an error when no component has a matching method.
 */
using UnityEngine;
public class GameOver : MonoBehaviour
{
	
	public void DisplayBoxCado()
	{
		Camera.main.BroadcastMessage ("onCadeauBoxClick");
	}
	
	public void BoxA()
	{
		Camera.main.BroadcastMessage("onBoxAClick");	
	}
	
	public void BoxB()
	{
		Camera.main.BroadcastMessage("onBoxBClick");	
	}
	
	public void BoxC()
	{
		Camera.main.BroadcastMessage("onBoxCClick");	
	}
	
	/// <summary>
	/// Sends elevator, a message not named after this handler.
	/// </summary>
	public void DisplayBoxPerso()
	{
		Camera.main.BroadcastMessage("elevator");
	}
	
	public void elevatorbutton()
	{
		Camera.main.BroadcastMessage("onElevatorButtonClick");
	}
	public void ExitBoxPerso()
	{
		Camera.main.BroadcastMessage("onExitElevator");
	}

	/// <summary>
	/// Sends quitElevator, whose name differs from this handler's.
	/// </summary>
	public void StartElevator()
	{
		Camera.main.BroadcastMessage("quitElevator");	
	}

	public void Restart()
	{
		Camera.main.BroadcastMessage("fadeToRestart");	
	}
	
	public void Retry()
	{
		Camera.main.BroadcastMessage("fadeToRetry");
	}

	public void DisplayMenuHeart()
	{
		Camera.main.BroadcastMessage ("Menu_Heart");
	}


	public void ExitMenuHeart()
	{
		Camera.main.BroadcastMessage ("exitMenu_Heart");
	}

	public void BuyHeart()
	{
		Camera.main.BroadcastMessage ("buyHeart");
	}

	public void ShowLeaderBoard()
	{
		Camera.main.BroadcastMessage ("showLeaderboard");
	}

	/// <summary>
	/// buyHearts is a separate message from the buyHeart sent by BuyHeart.
	/// </summary>
	public void BuyHearts()
	{
		Camera.main.BroadcastMessage ("buyHearts");
	}

	public void ShareButton()
	{
		Debug.Log("Share Button Pressed");
		Camera.main.BroadcastMessage ("Share");
	}

	public void ShareTweeter()
	{
		Camera.main.BroadcastMessage ("ShareTweet");
	}
	
	public void ShareFacebook()
	{
		Camera.main.BroadcastMessage ("ShareFB");
	}

	public void ExitShareButton()
	{
		Camera.main.BroadcastMessage ("ExitShare");
	}


	/// <summary>
	/// The message is spelled AddsButtonClick, and receivers must use exactly that spelling.
	/// </summary>
	public void AdsButtonClick()
	{
		Camera.main.BroadcastMessage ("AddsButtonClick");
	}
}
