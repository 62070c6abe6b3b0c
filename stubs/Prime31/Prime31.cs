// Stand-in for Prime31's Google billing (GoogleIAB) and AdMob plugins, services that are not rebuilt.
// Billing answers unpaid: the inventory holds no purchase and every purchase fails; only a call of
// GoogleIABManager's entry points, as the platform would make, reports a purchase. AdMob records
// what was asked: a requested interstitial becomes ready, showing it uses it up.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace P31.RestKit
{
	// storePageNew imports this namespace and uses none of its types.
	internal class RestKit { }
}

namespace Prime31
{
	public class GooglePurchase
	{
		public string productId;
	}

	public class GoogleSkuInfo
	{
		public string productId;
	}

	public static class GoogleIAB
	{
		public static void init(string publicKey) { }

		public static void queryInventory(string[] skus)
		{
			GoogleIABManager.queryInventorySucceeded(new List<GooglePurchase>(), skus.Select(s => new GoogleSkuInfo { productId = s }).ToList());
		}

		public static void purchaseProduct(string sku)
		{
			Debug.Log("GoogleIAB: the purchase of " + sku + " is refused, billing is unavailable");
			GoogleIABManager.purchaseFailed("Billing is unavailable: " + sku, 3);
		}
	}

	/// <summary>The events of the billing plugin and the entry points that the platform calls.</summary>
	public class GoogleIABManager
	{
		public static event Action<GooglePurchase> purchaseSucceededEvent;
		public static event Action<string, int> purchaseFailedEvent;
		public static event Action<List<GooglePurchase>, List<GoogleSkuInfo>> queryInventorySucceededEvent;
		public static event Action<string> queryInventoryFailedEvent;

		public static void purchaseSucceeded(GooglePurchase purchase) { if (purchaseSucceededEvent != null) purchaseSucceededEvent(purchase); }
		public static void purchaseFailed(string error, int response) { if (purchaseFailedEvent != null) purchaseFailedEvent(error, response); }
		public static void queryInventorySucceeded(List<GooglePurchase> purchases, List<GoogleSkuInfo> skus) { if (queryInventorySucceededEvent != null) queryInventorySucceededEvent(purchases, skus); }
		public static void queryInventoryFailed(string error) { if (queryInventoryFailedEvent != null) queryInventoryFailedEvent(error); }

		internal static void Clear() { purchaseSucceededEvent = null; purchaseFailedEvent = null; queryInventorySucceededEvent = null; queryInventoryFailedEvent = null; }
	}

	public static class Utils
	{
		public static void logObject(object obj)
		{
			IEnumerable items = obj as IEnumerable;
			if (items == null) Debug.Log(obj);
			else foreach (object item in items) Debug.Log(item);
		}
	}

	public enum AdMobAndroidAd { smartBanner }
	public enum AdMobAdPlacement { TopCenter }

	public static class AdMobAndroid
	{
		public static int interstitialRequests, interstitialsShown, bannerRefreshes;
		public static bool interstitialReady, bannerCreated, bannerHidden;

		public static void requestInterstital(string adUnitId) { interstitialRequests++; interstitialReady = true; }
		public static bool isInterstitalReady() { return interstitialReady; }
		public static void displayInterstital() { if (interstitialReady) interstitialsShown++; interstitialReady = false; }
		public static void createBanner(string adUnitId, AdMobAndroidAd type, AdMobAdPlacement placement) { bannerCreated = true; bannerHidden = false; }
		public static void hideBanner(bool shouldHide) { bannerHidden = shouldHide; }
		public static void refreshAd() { bannerRefreshes++; }

		internal static void Clear() { interstitialRequests = 0; interstitialsShown = 0; bannerRefreshes = 0; interstitialReady = false; bannerCreated = false; bannerHidden = false; }
	}
}
