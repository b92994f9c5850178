using UnityEngine;

public class tembakobor : MonoBehaviour {
	public GameObject obor;
	public GameObject oborditangan;
	public GameObject tombolGrab;
	public GameObject tombolTembak;
	GameObject oboryangdiambil;
	// Use this for initialization
	void Start () {
	
	}
	public void tembakkan(){
		// Thrown torch is a new instance pushed forward with force 600; the held one is hidden.
		Instantiate (obor,transform.position,Quaternion.identity).GetComponent<Rigidbody> ().AddForce (transform.forward * 600);
		oborditangan.gameObject.SetActive (false);
	}
	/// <summary>
	/// Needs a torch in range: oboryangdiambil is set on entering one and cleared on leaving.
	/// </summary>
	public void ambilobor(){
		oborditangan.gameObject.SetActive (true);
		tombolGrab.gameObject.SetActive (false);
		oboryangdiambil.gameObject.SetActive (false);
	}
	void OnTriggerEnter(Collider other){
		// Grab is offered only while the hand is empty.
		if (other.tag == "obor"&&oborditangan.active==false) {
			tombolGrab.SetActive(true);
			oboryangdiambil=other.gameObject;
		}
	}
	void OnTriggerExit(Collider other){
		if (other.tag == "obor"){
			tombolGrab.SetActive(false);
			oboryangdiambil=null;
		}
	}
	// Update is called once per frame
	void Update () {
		if (oborditangan.active == true) {
			tombolTembak.SetActive(true);
		}
		else{
			tombolTembak.SetActive(false);
		}
	
	}
}
