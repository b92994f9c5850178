using UnityEngine;

public class ads : MonoBehaviour {
	
	public static bool airpushads = false;
	public static int counterads = 0;
	public static bool adsremoved = false;
	// Use this for initialization
	void Start () {
		airpushads = false; //reset airpushbool
	}

	public static void ads1()
    {
		Debug.Log("ads");
		// Once a purchase sets adsremoved, no Unity ad shows here; nothing in this class clears
		// it.
		if (adsremoved == false)
        {
			if (UnityEngine.Advertisements.Advertisement.IsReady())
			{
				UnityEngine.Advertisements.Advertisement.Show();
			}
		}
	}

	// Update is called once per frame
	void Update () {	
	}
	
}
