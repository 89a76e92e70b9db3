/*
 * Initialises the store plugin and requests data for the eight heart products. The list it gets
 * back is stored in iapPersistent.storeProducts for the BuyIAP scripts. The check after 30 seconds
 * retries once if nothing has arrived, and otherwise destroys the object.
 */
using UnityEngine;


using Prime31;
using System.Linq;

public class IapInitier : MonoBehaviour
{
	bool received = false;

	void Start()
	{
		MyStart ();
		Invoke ("CheckReceived", 30 );
	}

	public void MyStart()
	{
		
		string key = "your public key from the Android developer portal here";
		key = "YOUR_GOOGLE_PLAY_PUBLIC_KEY";
		IAP.init( key );
		
		string[] skus = new string[] { "com.eldeno.upperfloor.heart1" ,
										"com.eldeno.upperfloor.heart2" ,
										"com.eldeno.upperfloor.heart3" ,
										"com.eldeno.upperfloor.heart4" ,
			"com.eldeno.upperfloor.heart11" ,
			"com.eldeno.upperfloor.heart12" ,
			"com.eldeno.upperfloor.heart13" ,
			"com.eldeno.upperfloor.heart14"
		};
		IAP.requestProductData( skus, skus, productList =>
		{
			Debug.Log( "requestProductData OK : " + productList );
			iapPersistent.storeProducts = productList;
			received = true;
		});
	}

	public void CheckReceived()
	{
		if (!received) {
			// Only Start schedules a check, so there is one retry at most, and a second miss is
			// not checked.
			MyStart();
		} else {
			Destroy( gameObject);
		}
	}
}
