/*
 * Runs a jump-scare. When this trigger meets a triggerLookat collider, it plays a sound, forces
 * parent to face that object for 0.7 s, pulls the object toward slendrinafront and raises a screen
 * image's alpha. Reaching full alpha plays the death sound and reloads the level 3 s later.
 * Leaving the trigger after the forced look destroys the object, sets
 * instantiateSlendrina.cancallslendrina and fades the image back. The static flags kenadeh and
 * slendrinaactive are reset in Start.
 */
using UnityEngine;
using UnityEngine.UI;

public class triggerlookslendrina : MonoBehaviour {
	public static bool kenadeh = false;
	public GameObject parent;
	GameObject slendrina;
	public static bool slendrinaactive;
	public GameObject swipecam;
	public GameObject slendrinafront;
	public AudioSource jumpscare;
	public AudioSource deadscare;

	public Image imAlma;
	float alphavalue;
	float alphaincrement;
	bool isded;private AirPushAdHelper m_AirScript = new AirPushAdHelper();
	void restartulang(){
		Application.LoadLevel (Application.loadedLevel);
	}
	
	// Use this for initialization
	void Start () {
		kenadeh = false;
		slendrinaactive = false;
		imAlma.GetComponent<CanvasRenderer> ().SetAlpha (0);
	}
	void alphamale(){
		// At 60 fps an increment of 0.01 adds about 0.0063 per frame, so full alpha takes roughly
		// 158 frames, about 2.6 s.
		alphavalue += alphaincrement * Time.deltaTime * 38;
		if (alphavalue < 0)
			alphavalue = 0;
		if (alphavalue > 1) {
			alphavalue = 1;
			if (!isded) {
				isded = true;
				deadscare.Play ();
				Invoke ("restartulang", 3);
			}
		}
		// Before the first encounter alphaincrement is 0, so the alpha set in Start is left alone.
		if (alphaincrement != 0) {
			imAlma.GetComponent<CanvasRenderer> ().SetAlpha (alphavalue);
		}
	}
	void offkena(){
		kenadeh = false;
		swipecam.SetActive (true);
	}
	void OnTriggerEnter(Collider other){
		if (other.tag == "triggerLookat") {
			if (!slendrinaactive) {
				slendrina=other.gameObject;
				kenadeh = true;
				slendrinaactive = true;
				jumpscare.Play();
				Debug.Log("kena");
				Invoke("offkena",0.7f);
				alphaincrement=0.01f;
			}
		}
	}
	void OnTriggerExit(Collider other){
		if (other.tag == "triggerLookat") {
			// While kenadeh is true, during the 0.7 s forced look, leaving the trigger does
			// nothing.
			if (!kenadeh) {
				Destroy (slendrina);
				instantiateSlendrina.cancallslendrina=true;
				if(!isded){
					alphaincrement=-0.006f;
				}
				slendrinaactive=false;
			}
		}
	}
	void SmoothLook(Vector3 newDirection) {
		parent.transform.rotation = Quaternion.RotateTowards(parent.transform.rotation,Quaternion.LookRotation(parent.transform.position - newDirection), 60 * Time.deltaTime);
	}
	// Update is called once per frame
	void Update () {
		if (ads.airpushads) {
			ads.airpushads=false;
			m_AirScript.ShowCachedAd();
			m_AirScript.SmartWallAd();
		}
		if (kenadeh) {
			Debug.Log(slendrina);
			parent.transform.LookAt(slendrina.transform.position);
		}
		if(slendrina!=null){
			slendrina.transform.LookAt(instantiateSlendrina.padanan.position);
			if(Vector3.Distance(slendrina.transform.position,slendrinafront.transform.position)>0.05f){
				if(kenadeh){
					slendrina.transform.position=Vector3.MoveTowards(slendrina.transform.position,slendrinafront.transform.position,0.15f);
				}
				else{
					slendrina.transform.position=Vector3.MoveTowards(slendrina.transform.position,slendrinafront.transform.position,0.05f);
				}
			}
		}
		alphamale ();
	}
}
