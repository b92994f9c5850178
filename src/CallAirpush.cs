using UnityEngine;

public class CallAirpush : MonoBehaviour {
		
		/// <summary>
		/// One helper per component. Its Java object is created on the first call into the helper.
		/// </summary>
		private AirPushAdHelper m_AirScript = new AirPushAdHelper ();

		//Airpush App Id
		public string m_AppId;
		//Airpush App Key
		public string m_ApiKey;
		//Airpush Placement Id
		public string m_PlacementId;

		//AppLogging enable or disable based on status
		public bool m_SDKStatus = true;//Enable SDK
		//Caching is used yes or no... By default it should be depends on developers
		public bool m_Caching = true;//Caching is Yes

		private System.IntPtr JavaClass;
		private System.IntPtr obj_Activity;
		
		private int BtnMyAppWall = 1;
		private int BtnMyIcon = 2;
		private int BtnBannerAd = 3;
		private int BtnBanner360 = 4;

  // Use this for initialization
  void callairpush ()
    {
				//Set AppId, Api Key, CacheStatus, Placement Id
				m_AirScript.SetConfig (m_AppId, m_ApiKey, m_PlacementId, m_SDKStatus, m_Caching);

				//Call these methods to see theStatic ads
				m_AirScript.SmartWallAd ();	
				m_AirScript.Inline360Ad ();

		}

  // Use this for initialization
  void Start () {
		// Defers the config and ad calls by 0.1 s instead of making them inside Start.
		Invoke("callairpush",0.1f);
		}
		// Update is called once per frame
		void Update () {
		}
	
		
		// All Publisher call backs placed here
	
		/**
	   * on Error call back invokes when airpush runs into any error in the process
	   */
		public void onError (string s)
		{
				Debug.Log ("Publisher Call back called:" + s);			
		}
	
		/**
	   * on Ad Loading call back invokes when airpush sdk loads the ad
	   */
		public void onAdLoading (string s)
		{
				Debug.Log ("Publisher Call back called:" + s);								
		}
	
		/**
	   * on Ad Loaded call back invokes when ad has loaded and shows the ad in few secs
	   */      
		public void onAdLoaded (string s)
		{
				Debug.Log ("Publisher Call back called:" + s);										
		}
		
		/**
	   * on Ad Expanded call back invokes when ad has loaded and shows the ad in few secs
	   */
		public void onAdExpanded(string s){
				Debug.Log ("Publisher Call back called:" + s);									
		}
		
		/**
	   * on Ad Clicked call back invokes when user clicked on ad
	   */
		public void onAdClicked (string s)
		{
				Debug.Log ("Publisher Call back called:" + s);											
		}
	
		/**
	   * on Ad Closed call back invokes when ad has closed after clicking on ad
	   */
		public void onAdClosed (string s)
		{
				Debug.Log ("Publisher Call back called:" + s);									
		}
		
		/**
	   * on Ad Cached call back invokes when ad has got cached because of unavailablity of network
	   */
		public void onAdCached (string s)
		{
				Debug.Log ("Publisher Call back called:" + s);								
		}
		
		//Publisher Call back Ends
		void OnGUI () {			
				}
	
	public void callad(){	
	
	}
	
}
