/*
 * When the player enters the trigger, the jerit object is shown and its sound plays. Three seconds
 * later, link loads the next scene if stage1 is set and reloads the current one otherwise.
 */
using UnityEngine;

public class cicha : MonoBehaviour
{
    public GameObject coverjerit;
    public AudioSource jerit;
    public bool stage1;
	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
	}

    void OnTriggerEnter (Collider other) {
	    // Activating coverjerit below blocks any repeat trigger while it stays active.
	    if (other.tag == "Player" && coverjerit.activeSelf == false)
		{
			coverjerit.SetActive(true);
            jerit.Play();
            Invoke("link",3);
		}
    }

    void link()
    {
        if (stage1==true)
        {
            // This loads the scene whose build index is one higher than the current one.
            Application.LoadLevel (Application.loadedLevel + 1);
        }
        else
        {
            Application.LoadLevel (Application.loadedLevel);
        }
    }
}
