using UnityEngine;
using Prime31;
using System.Linq;

/// <summary>
/// Script of the PF_ConnectRestore prefab: gives back the receptacles of every product the store
/// says is owned.
/// </summary>
public class RestoreIAP : MonoBehaviour
{
	// The full refills are the products of BuyIAP11 to BuyIAP14; BuyIAP1 to BuyIAP4 sell one
	// receptacle each.
	static readonly string[] FULLREFILLS = new [] { "com.eldeno.upperfloor.heart1" ,
		"com.eldeno.upperfloor.heart2" ,
		"com.eldeno.upperfloor.heart3" ,
		"com.eldeno.upperfloor.heart4"
	};

	void Start()
	{
		ConnectionTesterStatus connection = Network.TestConnection();
		if (connection == ConnectionTesterStatus.Error) {
			Debug.Log ("Network Error");
			Camera.main.BroadcastMessage ("RestoreFailed");
		} else if (IAP.androidPurchasedItems != null && IAP.androidPurchasedItems.Count > 0) {
			foreach (var item in IAP.androidPurchasedItems) {
				Debug.Log ("Restoring " + item.productId);
				Camera.main.BroadcastMessage (FULLREFILLS.Contains (item.productId) ? "Restorehearts" : "Restoreheart");
			}
			// RestoreEnd removes this object.
			Camera.main.BroadcastMessage ("RestoreEnd");
			return;
		} else {
			// Nothing owned: the settings menu reports the failure when its wait runs out.
			Debug.Log ("Nothing to restore");
		}
		Destroy (gameObject);
	}
}
