using UnityEngine;

public class jalanAI : MonoBehaviour {
	public Transform target;
	public float speed = 1f;
	bool berhenti;
	bool sudahmati;

	// Update is called once per frame
	void Update () {
		if (berhenti) {
			return;
		}
		transform.LookAt (target.position);
		transform.position = Vector3.MoveTowards (transform.position, target.position, speed * Time.deltaTime);
	}
	// Hurt: stands still for a second, then walks on.
	public void terluka () {
		berhenti = true;
		Invoke ("jalanlagi", 1);
	}
	void jalanlagi () {
		berhenti = sudahmati;
	}
	public void mati () {
		sudahmati = true;
		berhenti = true;
	}
}
