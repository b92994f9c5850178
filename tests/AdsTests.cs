/*
 * Drives the ad and purchase components and checks what they record in Engine.log, where each call
 * to the Java helper and each shown Unity ad appears as a line of text. Each test adds components
 * to fresh objects, sets their fields by hand, then advances frames or calls methods directly. The
 * base constructor empties the log and clears the static ads flags, so counts start from zero.
 */
using System.Reflection;
using Appcoins.Purchasing;
using UnityEngine;
using Xunit;

public class AdsTests : EngineTest
{
	[Fact]
	public void Airpush_configures_the_java_helper_then_shows_its_ads ()
	{
		CallAirpush airpush = Obj ("airpush").AddComponent<CallAirpush> ();
		airpush.m_AppId = "app";
		airpush.m_ApiKey = "key";
		airpush.m_PlacementId = "place";
		airpush.m_Caching = false;
		// For 0.08 s of frames nothing may reach the helper; the one following frame must bring
		// all seven calls, settings before the two ad calls, with m_Caching false logged as No.
		Engine.Run (0.08f);
		Assert.Empty (Engine.log);
		Engine.Frame ();
		string helper = "com.airpush.unity.UnityHelper.";
		Assert.Equal (new[] { "setAppId(app)", "setApiKey(key)", "setPlacementId(place)", "setSDKStatus(EnableSDK)", "setCaching(No)", "airSmartWallAd()", "InlineAd()" },
			Engine.log.ConvertAll (l => l.Replace (helper, "")));
	}

	[Fact]
	public void Unity_ad_shows_until_ads_are_removed ()
	{
		Obj ("ads").AddComponent<tampilad> ();
		Engine.Frame ();
		Assert.Equal (1, Ads);
		// Setting the static flag and then calling ads1 directly must leave the count at the one
		// ad from the first frame.
		ads.adsremoved = true;
		ads.ads1 ();
		Assert.Equal (1, Ads);
	}

	[Fact]
	public void Only_a_paid_no_ads_product_removes_ads ()
	{
		GameObject shop = Obj ("shop");
		Purchaser purchaser = shop.AddComponent<Purchaser> ();
		coinbeli buy = shop.AddComponent<coinbeli> ();
		buy.buybutton = Obj ("buy button");
		// The scene's reference to the Purchaser, as the Inspector sets it.
		typeof (coinbeli).GetField ("_purchaser", BindingFlags.NonPublic | BindingFlags.Instance).SetValue (buy, purchaser);
		Engine.Frame ();
		Assert.Contains ("Purchaser ready: noads", Engine.log);
		buy.BuyAds ();
		// A product with another SKU must change nothing; only noads bought as NonConsumable sets
		// the flag and hides the button.
		purchaser.onPurchaseSuccess.Invoke (new AppcoinsProduct { skuID = "coins" });
		Assert.False (ads.adsremoved);
		Assert.True (buy.buybutton.activeSelf);
		purchaser.onPurchaseSuccess.Invoke (new AppcoinsProduct { skuID = "noads", productType = AppcoinsProductType.NonConsumable });
		Assert.True (ads.adsremoved);
		Assert.False (buy.buybutton.activeSelf);
	}
}
