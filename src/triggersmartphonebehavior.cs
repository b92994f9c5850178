/*
 * Runs a collect-and-escape level. Entering a trigger tagged smartphone or egg shows buttonphone
 * and keeps that object, and grabphone collects it. Phones raise the static count shown as
 * found/needed, and eggs are recorded in PlayerPrefs. A countdown drops once per second, and the
 * exit tag loads the next scene only with enough phones and time left. Ads show at start, every 30
 * s and on some pickups.
 */
using UnityEngine;
using UnityEngine.UI;
public class triggersmartphonebehavior : MonoBehaviour {
	public GameObject buttonphone;
	GameObject phoneinDuty;
	GameObject egg;
	public static int phonegrabbed=0;
	public Text objfound,timeleft,terrorsurprise;
	public int needamount=8;
	public int time=400;
	// Use this for initialization
	void Start () {		
		phonegrabbed = 0;
		InvokeRepeating("timereduce",1,1);
		ads.ads1 ();
		terrorsurprise.text=string.Empty;
		InvokeRepeating ("ads2",30,30);
	}
	void timereduce(){
		// The countdown stops at zero, and at zero the exit stays locked.
		if (time > 0) {time--;
		}
	}
	void ads2(){
		Debug.Log ("ads");
		ads.ads1 ();
	}
	void nullifytextsurprise(){
		terrorsurprise.text=string.Empty;
	}
	public void grabphone(){
		if(phoneinDuty!=null){
			phonegrabbed++;
			// Matches every third phone: 3, 6, 9 and so on.
			if(phonegrabbed>=3&&phonegrabbed%3==0){ads.ads1();}
			phoneinDuty.SetActive(false);
			phoneinDuty=null;
			buttonphone.SetActive(false);
		}
		if(egg!=null){
			PlayerPrefs.SetInt("isistatus"+egg.GetComponent<eggbehavior>().nomor,1);
			PlayerPrefs.Save();
			int jumlahegg=endog.jumlahendog();
			if(jumlahegg>=4&&jumlahegg%4==0){ads.ads1();}
			terrorsurprise.text="Surprise Egg :"+jumlahegg+"/30";
			Invoke("nullifytextsurprise",4);
			egg.SetActive(false);
			egg=null;
			buttonphone.SetActive(false);
		}
	}
	// Update is called once per frame
	void Update () {
		objfound.text = phonegrabbed+"/" + needamount;
		timeleft.text = time + " seconds";
	}
	void OnTriggerEnter(Collider other){
		if (other.tag == "smartphone") {
			buttonphone.SetActive(true);
			phoneinDuty=other.gameObject;
		}
		if (other.tag == "egg") {
			buttonphone.SetActive(true);
			egg=other.gameObject;
		}
		if(other.tag=="exit"&&phonegrabbed>=needamount&&time>0){Application.LoadLevel(Application.loadedLevel+1);
		}
	}
	void OnTriggerExit(Collider other){
		if(other.tag=="smartphone"){
			buttonphone.SetActive(false);
			phoneinDuty=null;
		}
		if (other.tag == "egg") {
			buttonphone.SetActive(false);
			egg=null;
		}
	}
}
