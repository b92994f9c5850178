// Stand-in for the Unity Ads service (UnityEngine.Advertisements): no ad network here. An ad is
// always ready, and showing one only logs it.
namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static bool IsReady () { return true; }
		public static void Show () { Debug.Log ("Advertisement shown"); }
	}
}
