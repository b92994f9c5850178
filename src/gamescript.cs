/*
 * Shows a random background, character, chat line and name each time displayimage runs, first from
 * Start. The background and character indices change only when their countdown timers reach zero,
 * and ads() counts calls so that every third one shows a Unity ad if one is ready.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class gamescript : MonoBehaviour
{
    public Text chat;
    public Text name;
    public GameObject cover;
    public List<GameObject> bglist = new List<GameObject>();
    public List<GameObject> manlist = new List<GameObject>();
    public List<string> charlist = new List<string>();
    public List<string> namelist = new List<string>();
    int changebgtimer = 5;
    int changemantimer = 3;
    int pointerman = 1;
    int adsappear = 3;
    int pointerbg;
    void OnGUI()
    {
    }



    void Start()
    {
        displayimage();

    }

    void ads()
    {
        adsappear--;
        if (adsappear <= 0)
        {
            Debug.Log("ads");
            adsappear = 3;

            //advertisment
            if (Advertisement.IsReady())
            {
                Advertisement.Show();
            }
        }
    }


    public void displayimage()
    {
        for (int i = 0; i < bglist.Count; i++)
        {
            bglist[i].SetActive(false);
        }
        // pointerbg starts at 0 and pointerman at 1, so manlist needs at least two entries.
        bglist[pointerbg].SetActive(true);
        for (int i = 0; i < manlist.Count; i++)
        {
            manlist[i].SetActive(false);
        }
        manlist[pointerman].SetActive(true);
        changebgtimer--;
        changemantimer--;
        if (changebgtimer <= 0)
        {
            // Random.Range with ints excludes the upper bound, so new timers run 3 to 7 and 2 to 4
            // calls, and new indices appear on the next call.
            pointerbg = Random.Range(0, bglist.Count);
            changebgtimer = Random.Range(3, 8);

        }
        if (changemantimer <= 0)
        {
            pointerman = Random.Range(0, manlist.Count);
            changemantimer = Random.Range(2, 5);

        }
        chat.text = charlist[Random.Range(0, charlist.Count)];
        name.text = namelist[Random.Range(0, namelist.Count)];
        ads();
    }
    void Update()
    {
        
    }

    public void coverclose()
    {
        cover.SetActive(false);
    }
}
