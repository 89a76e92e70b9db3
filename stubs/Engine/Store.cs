// Stand-in for the Prime31 in-app purchase plug-in (IAP, IAPProduct, Utils): answers at once, unpaid unless a test sets IAP.TestPays; silent when the network stand-in is offline.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Prime31
{
	public class IAPProduct
	{
		public string productId;
		public string title;
		public string price;
		public override string ToString() => "{ productId: " + productId + ", title: " + title + ", price: " + price + " }";
	}

	public enum PurchaseState { Purchased, Canceled, Refunded }

	public class StorePurchase
	{
		public string productId;
		public PurchaseState purchaseState;
		public override string ToString() => "{ productId: " + productId + ", purchaseState: " + purchaseState + " }";
	}

	public static class IAP
	{
		public const string UnpaidError = "Payment declined: no payment method set up (store stand-in)";
		/// <summary>Items the store says the player owns.</summary>
		public static List<StorePurchase> androidPurchasedItems = new List<StorePurchase>();
		/// <summary>Test switch: purchases are paid and owned.</summary>
		public static bool TestPays;
		internal static string key;

		static bool Online => Network.TestConnection() != ConnectionTesterStatus.Error;

		public static void init(string androidPublicKey) => key = androidPublicKey;

		/// <summary>One product per Android id.</summary>
		public static void requestProductData(string[] iosProductIdentifiers, string[] androidSkus, Action<List<IAPProduct>> completionHandler)
		{
			if (!Online) return;
			// Each product gets its id as title and a fixed price of 0.99, not the store's
			// listing, and the iOS identifiers are ignored.
			completionHandler?.Invoke(androidSkus.Select(id => new IAPProduct { productId = id, title = id, price = "0.99" }).ToList());
		}

		public static void purchaseNonconsumableProduct(string productId, Action<bool, string> completionHandler)
		{
			if (!Online) return;
			if (!TestPays) { completionHandler?.Invoke(false, UnpaidError); return; }
			if (!androidPurchasedItems.Any(p => p.productId == productId))
				androidPurchasedItems.Add(new StorePurchase { productId = productId, purchaseState = PurchaseState.Purchased });
			completionHandler?.Invoke(true, null);
		}

		internal static void Reset()
		{
			androidPurchasedItems = new List<StorePurchase>();
			TestPays = false;
			key = null;
		}
	}

	public static class Utils
	{
		public static void logObject(object obj) =>
			Debug.Log(obj is IEnumerable e && !(obj is string) ? "[ " + string.Join(", ", e.Cast<object>()) + " ]" : obj);
	}
}
