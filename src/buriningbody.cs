using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class buriningbody : MonoBehaviour {

	public int hp = 8;
	public GameObject burned;
	public Text hpdisplay;
	public jalanAI scriptjalan;
	public Animator anim;
	// Use this for initialization
	void Start () {
		
	}
	// Update is called once per frame
	void Update () {
		hpdisplay.text = hp + "/8";
	}
	void ads1(){
		if (Advertisement.IsReady()) {
			Advertisement.Show();
		}
	}
	/// <summary>
	/// While it lives, each collider tagged "obor" costs one hp. At zero the death path runs,
	/// otherwise the hurt reaction.
	/// </summary>
	void OnTriggerEnter (Collider other){
		if (other.tag == "obor" && hp > 0) {
			hp = hp - 1;
			if (hp <= 0) {
				anim.SetTrigger("death");
				scriptjalan.mati();
				// Tries an ad 2 s after death, then every 8 s.
				InvokeRepeating("ads1",2f, 8f);
			}
			else {
				scriptjalan.terluka();

			}
			burned.SetActive(true);
			// Destroys only the torch's Collider component, so that collider cannot trigger a
			// second hit.
			Destroy(other);
		}

	}

}
