/*
 * Keeps a fire effect dormant until an object tagged obor enters its trigger. Start stops particle
 * emission and hides every child, and that entry turns emission and the children back on.
 */
using UnityEngine;

public class terbakarapi : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		this.gameObject.GetComponent<ParticleSystem> ().enableEmission = false;
		for (int i=0;i< transform.childCount;i++){
			transform.GetChild(i).gameObject.SetActive(false);
		}
	}
	void OnTriggerEnter(Collider other){
		if (other.tag == "obor") {
			this.gameObject.SetActive(true);
			this.gameObject.GetComponent<ParticleSystem> ().enableEmission = true;
			for (int i=0;i< transform.childCount;i++){
				transform.GetChild(i).gameObject.SetActive(true);
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
