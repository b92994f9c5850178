using UnityEngine;

public class instantiateSlendrina : MonoBehaviour {
	public static Transform padanan;
	public static bool cancallslendrina;
	public Transform player;
	public GameObject slendrina;
	public Transform[] spawnpoints;

	// Use this for initialization
	void Start () {
		padanan = player;
		cancallslendrina = true;
	}

	// Update is called once per frame
	void Update () {
		// One creature at a time: triggerlookslendrina allows the next when this one is gone.
		if (cancallslendrina) {
			cancallslendrina = false;
			Transform titik = spawnpoints [Random.Range (0, spawnpoints.Length)];
			Instantiate (slendrina, titik.position, titik.rotation);
		}
	}
}
