/*
 * Initializes the in-app billing plugin, subscribes to its purchase and inventory events, and
 * turns owned products into PlayerPrefs values that other scripts read. Start registers the
 * handlers before asking for inventory, so the reply is caught. A fresh purchase and an inventory
 * result write the same two keys, so ownership is written again on every launch.
 */
using UnityEngine;
using Prime31;
using System.Collections.Generic;

public class AndroidInApps : MonoBehaviour
{
	/// <summary>
	/// Set to the latest instance in Start; nothing in this file reads it.
	/// </summary>
	public static AndroidInApps obj;
		
	void Start()
	{
		obj=this;

		// sets the publicKey
		var publicKey = "YOUR_GOOGLE_PLAY_PUBLIC_KEY";
		Prime31.GoogleIAB.init(publicKey);
		
		// Listen to all important events!
		GoogleIABManager.purchaseSucceededEvent += purchaseSucceededEvent;
		GoogleIABManager.purchaseFailedEvent += purchaseFailedEvent;
		GoogleIABManager.queryInventorySucceededEvent += queryInventorySucceededEvent;
		GoogleIABManager.queryInventoryFailedEvent += queryInventoryFailedEvent;

		// query the inventory to check out what the user owns.
		var skus = new string[]{"com.subway.train.stunts.noads", "com.subway.train.stunts.unlocklevels"};
		GoogleIAB.queryInventory(skus);
	}
	private void purchaseSucceededEvent( GooglePurchase purchase )
	{
		if(purchase.productId == "com.subway.train.stunts.noads")
		{
			PlayerPrefs.SetInt("NoAdsBuy",1);
		}
		if(purchase.productId == "com.subway.train.stunts.unlocklevels")
		{
			PlayerPrefs.SetInt("TotalLevelsUnlocked",20);		
		}
	}	
	/// <summary>
	/// A failed purchase queries inventory again, so a product the player already owns still
	/// reaches PlayerPrefs through queryInventorySucceededEvent.
	/// </summary>
	private void purchaseFailedEvent( string error, int errorCode )
	{
		var skus = new string[]{"com.subway.train.stunts.noads", "com.subway.train.stunts.unlocklevels"};
		GoogleIAB.queryInventory(skus);
	}	
	private void queryInventoryFailedEvent( string error )
	{
	}
	private void queryInventorySucceededEvent( List<GooglePurchase> purchases, List<GoogleSkuInfo> skus )
	{
		Debug.Log( string.Format( "queryInventorySucceededEvent. total purchases: {0}, total skus: {1}", purchases.Count, skus.Count ) );
		Utils.logObject( purchases );
		Utils.logObject( skus );
		
		foreach( GooglePurchase p in purchases )
		{
				if(p.productId == "com.subway.train.stunts.noads")
				{
					PlayerPrefs.SetInt("NoAdsBuy",1);	
				}
				if(p.productId == "com.subway.train.stunts.unlocklevels")
				{
					PlayerPrefs.SetInt("TotalLevelsUnlocked",20);		
				}
		}
	}
}
