using UnityEngine;

public class slendrinaeffect : MonoBehaviour {
	 
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (!triggerlookslendrina.slendrinaactive) {
			// Follows padanan only while no jumpscare is active, stepping 0.5 units per frame.
			transform.LookAt (instantiateSlendrina.padanan.position);
			if (Vector3.Distance (transform.position, instantiateSlendrina.padanan.position) > 2) {
				transform.position = Vector3.MoveTowards (transform.position, instantiateSlendrina.padanan.position, 0.5f);
			}
		}
	}
}
