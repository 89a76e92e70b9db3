/*
 * Buys one non-consumable product as soon as the object starts and broadcasts the result to the
 * main camera's hierarchy: buyEnd for a purchase or prior ownership, buyFailed for other store
 * errors, and buyNetworkFailed for a connection error or a missing product list. The product list
 * comes from iapPersistent.storeProducts, which IapInitier fills.
 */
using UnityEngine;
using Prime31;
using System.Linq;

public class BuyIAP2 : MonoBehaviour
{
	const string PRODUCTID = "com.eldeno.upperfloor.heart12";
	
	void Start()
	{
		ConnectionTesterStatus connection = Network.TestConnection();
		if (connection != ConnectionTesterStatus.Error) {
			Debug.Log ("Transaction 1 Start");	
			
			string[] productIdentifiers = new [] { PRODUCTID };
			// Reaching the store needs the product data that IapInitier requested; without it,
			// buying stops here.
			if ( iapPersistent.storeProducts == null || iapPersistent.storeProducts.Count == 0) {
				Camera.main.BroadcastMessage ("buyNetworkFailed");
			} else {
				Debug.Log ("Product list received : ");
				Utils.logObject (iapPersistent.storeProducts);
				
				if (IAP.androidPurchasedItems != null && IAP.androidPurchasedItems.Count > 0) {
					Debug.Log (IAP.androidPurchasedItems [0].purchaseState);
					
					// A prior purchase of this id skips the store call and ends at once with
					// buyEnd.
					bool b = (IAP.androidPurchasedItems.Where (p => p.productId == productIdentifiers [0]).FirstOrDefault() != null);
					Debug.Log ("Achat déjà réalisé : " + b);
					if (b) {
						Camera.main.BroadcastMessage ("buyEnd");
					} else {
						purchaseProduct(productIdentifiers[0]);
					}
				} else {
					purchaseProduct (productIdentifiers[0]);
				}
			}
			
		} else {
			Debug.Log ("Network Error");
			Camera.main.BroadcastMessage ("buyNetworkFailed");
		}
	}
	
	void purchaseProduct( string productId )
	{
		// nonconsumables stay in the library once purchased. additional purchases are ignored for nonconsumable product types!
		IAP.purchaseNonconsumableProduct( productId, ( didSucceed, error ) =>
		{
			Debug.Log( "purchasing product " + productId + " result: " + didSucceed );
			
			if( didSucceed ) {
				// unlock feature here
				Camera.main.BroadcastMessage ("buyEnd");
			} else if (error.Contains("Item Already Owned")) {
				Camera.main.BroadcastMessage ("buyEnd");
			} else {
				Debug.Log ("purchase error: " + error);
				Camera.main.BroadcastMessage ("buyFailed");
			}
		} );
	}
	
}
