/*
 * Keeps its object across scene loads, starts Game Center sign-in through KTGameCenter, and logs
 * authentication and score-submission callbacks. Handlers are attached half a second after the
 * component is enabled and removed when it is disabled.
 */
using System.Collections;
using UnityEngine;

public class TestScriptKTGC : MonoBehaviour
{
	void Start()
	{
		DontDestroyOnLoad(gameObject);
		KTGameCenter.SharedCenter().Authenticate();
	}

	void OnEnable()
	{
		StartCoroutine(RegisterForGameCenter());
	}


	void OnDisable()
	{
		// Under C# event rules, removing a handler that was never attached does nothing.
		KTGameCenter.SharedCenter().GCUserAuthenticated -= GCAuthentication;
		KTGameCenter.SharedCenter().GCScoreSubmitted -= ScoreSubmitted;
	}

	IEnumerator RegisterForGameCenter()
	{
		// Events raised during this delay reach no handler from this component.
		yield return new WaitForSeconds(.5f);

		KTGameCenter.SharedCenter().GCUserAuthenticated += GCAuthentication;
		//listen for score submission events
		KTGameCenter.SharedCenter().GCScoreSubmitted += ScoreSubmitted;
	}


	void OnGUI()
	{
	}

	void GCAuthentication(string status)
	{
		print("delegate call back status= " + status);
		// Player details are read in a separate coroutine one second after the authentication
		// callback.
		StartCoroutine(CheckAttributes());
	}
	
	void ScoreSubmitted(string leaderboardId, string error)
	{
		print("score submitted with id " + leaderboardId + " and error= " + error);
	}
	
	void AchievementSubmitted(string achId, string error)
	{	
		print("achievement submitted with id " + achId + " and error= " + error);
	}

	void AchivementsReset(string error)
	{
		print("Achievment reset with error= " + error);
	}

	IEnumerator CheckAttributes()
	{
		yield return new WaitForSeconds(1);
		print(" alias= " + KTGameCenter.SharedCenter().PlayerAlias + " name= " + KTGameCenter.SharedCenter().PlayerName + " id= " + KTGameCenter.SharedCenter().PlayerId);
	}
}
