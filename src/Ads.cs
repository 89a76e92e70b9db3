/*
 * Plays one video ad when the object starts and tells the main camera's hierarchy how it ended. If
 * the ad service is not ready, no ad plays and no message is sent.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class Ads : MonoBehaviour
{
	bool Add_Tok = false;
	int Add_Cnt = 0;

	void Start ()
	{
		Debug.Log("Appel ShowAd");

		if (Advertisement.isReady()) {
			Debug.Log("Launching Add");

			Camera.main.BroadcastMessage ("MoveAdTxt");
			ShowOptions options = new ShowOptions();
			options.pause = false; 
			// Skipped and Failed both broadcast PubFailed, so only a fully watched ad sends
			// PubWatched.
			options.resultCallback = result => {     
				switch (result) {
				case ShowResult.Skipped:
					Debug.Log("Calling PubFailed");
					Camera.main.BroadcastMessage ("PubFailed");
					break;
				case ShowResult.Finished:
					Camera.main.BroadcastMessage ("PubWatched");
					Debug.Log("Calling PubWatched");
					break;
				case ShowResult.Failed:
					Debug.Log("Calling PubFailed");
					Camera.main.BroadcastMessage ("PubFailed");
					break;
				}
			};	
			Advertisement.Show(null, options);
		}
	}
}
