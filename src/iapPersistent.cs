using UnityEngine;
using Prime31;
using System.Collections.Generic;

public class iapPersistent : MonoBehaviour
{
	// The store's product list, kept by IapInitier once the store has answered; BuyIAP* read it.
	public static List<IAPProduct> storeProducts;
}
