using UnityEngine;

public class tampilad : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Shows an ad once, when this object starts.
		ads.ads1 ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
