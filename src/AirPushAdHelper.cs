/*
 * Wraps an Android Java helper object so game code can configure and trigger ads from C#. The
 * helper is created lazily from the Unity player's current activity on first use and cached. Each
 * public method passes straight to a private method that calls a same-named or differently named
 * Java method through that shared object. SetConfig sends all settings in one pass and turns its
 * two flags into strings.
 */
using UnityEngine;

public class AirPushAdHelper
{
		
		/// <summary>
		/// Cached Java helper, null until GetJavaObject first runs; every Java call after that goes
		/// through this one instance.
		/// </summary>
		private AndroidJavaObject javaObj;
		
		private AndroidJavaObject GetJavaObject()
		{
				// Creation happens once; later calls reuse the cached object, and the helper's
				// constructor receives the current activity.
				if (javaObj == null) {
						AndroidJavaClass uPlayer = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
						AndroidJavaObject currentActivity = uPlayer.GetStatic<AndroidJavaObject> ("currentActivity");
						javaObj = new AndroidJavaObject ("com.airpush.unity.UnityHelper", currentActivity);
				}
				return javaObj;
		}

		/// <summary>
		/// Sends app id, api key and placement id, then the two flags; for example m_SDKStatus true
		/// sends "EnableSDK" and m_Caching false sends "No".
		/// </summary>
		public void SetConfig (string m_AppId, string m_ApiKey, string m_PlacementId, bool m_SDKStatus, bool m_Caching)
		{
				this.SetAppId (m_AppId);
				this.SetApiKey (m_ApiKey);
				this.SetPlacementId (m_PlacementId);
				if (m_SDKStatus == true) {
						this.SetSDKStatus ("EnableSDK");
				} else {
						this.SetSDKStatus ("DisableSDK");
				}

				if (m_Caching == true) {
						this.SetCaching ("Yes");
				} else {
						this.SetCaching ("No");
				}
		}

		public void SetAppId (string appId)
		{
				this.setAppId (appId);
		}

		public void SetApiKey (string apiKey)
		{
				this.setApiKey (apiKey);
		}

		public void SetSDKStatus (string testMode)
		{			
				this.setSDKStatus (testMode);
		}

		public void SetPlacementId (string pid)
		{
				this.setPlacementId (pid);
		}
		public void SetCaching (string caching)
		{
				this.EnableCaching (caching);
		}

		public void Start360Ad ()
		{
				this.start360Ad ();
		}

		public void Remove360Ad ()
		{
				this.stop360Ad ();
		}
		
		public void Inline360Ad ()
		{
				this.inline360Ad ();
		}
		
		public void SmartWallAd ()
		{			
				this.smartWallAd ();
		}
		
		public void ShowCachedAd ()
		{			
				this.showCachedAd ();
		}


		private void setAppId (string appid)
		{
				this.GetJavaObject ().Call ("setAppId", appid);
				
		}
		
		private void setApiKey (string appKey)
		{
				this.GetJavaObject ().Call ("setApiKey", appKey);
				
		}
				
		/// <summary>
		/// The public SetCaching reaches the Java method "setCaching" through this method.
		/// </summary>
		private void EnableCaching (string cachEnabler)
		{
				this.GetJavaObject ().Call ("setCaching", cachEnabler);					
		}

		private void setSDKStatus (string testMode)
		{
				this.GetJavaObject ().Call ("setSDKStatus", testMode);
				
		}

		private void setPlacementId (string pid)
		{
				this.GetJavaObject ().Call ("setPlacementId", pid);
				
		}
			

		private void start360Ad ()
		{			
				this.GetJavaObject ().Call ("start360Ad");
				
		}
		
		private void stop360Ad ()
		{			
				this.GetJavaObject ().Call ("stop360Ad");
				
		}
		
		/// <summary>
		/// Inline360Ad maps to the Java method "InlineAd", not to a name matching its own.
		/// </summary>
		private void inline360Ad ()
		{			
				this.GetJavaObject ().Call ("InlineAd");				
		}
		
		private void smartWallAd ()
		{			
				this.GetJavaObject ().Call ("airSmartWallAd");
				
		}
		
		private void showCachedAd ()
		{			
				this.GetJavaObject ().Call ("airShowCachedAd");
				
		}


	

}
