/*
 * Keeps egg progress in PlayerPrefs under keys "isistatus" plus an index, 30 per theme, and drives
 * a collection page for the theme in tipetema. Start seeds the keys if absent, redraws the page
 * and calls ads.ads1. endogclicked stores 2 for a slot and shows every listendog object.
 * removeendog hides them one by one, and removing index 6 shows the listtampil entry for
 * pemegangindex, which tampilclicked hides before redrawing.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Advertisements;

public class endog : MonoBehaviour
{
    public static int counterads=0;
    public GameObject questionmark;
    public List<GameObject> listendog = new List<GameObject>();
    public List<GameObject> listcollection = new List<GameObject>();
    public List<GameObject> listcollectionisi = new List<GameObject>();
    public List<GameObject> listtampil = new List<GameObject>();
    public int tipetema = 0;
    int pemegangindex = 0;


    // Start is called before the first frame update
    void Start()
    {
        initgameegg();
        restorecollection();
        ads.ads1();
    }


    /// <summary>
    /// Counts keys 0 to 179 (six blocks of 30) whose value is above zero, so every theme is
    /// included.
    /// </summary>
    public static int jumlahendog()
    {
        int counter = 0;
        for (int i = 0; i < 180; i++)
        {
            if (PlayerPrefs.GetInt("isistatus" + i) > 0)
            {
                counter++;
            }
        }
        return counter;
    }
    //hanya untuk endog yg sudah terbuka
    public static void init()
    {
        // Runs only when isistatus0 is missing: keys 0 to 29 become 0, except 0, 1 and 2, which
        // become 1; initgameegg tests the same key, so whichever runs first decides.
        if (!PlayerPrefs.HasKey("isistatus0"))
        {
            for (int i = 0; i < 30; i++)
            {
                PlayerPrefs.SetInt("isistatus" + i, 0);
                if (i < 3)
                {
                    PlayerPrefs.SetInt("isistatus" + i, 1);
                }
            }
            PlayerPrefs.Save();
        }
    }
    public static void initgameegg()
    {
        if (!PlayerPrefs.HasKey("isistatus0"))
        {
            // Unlike init, this sets all 180 keys to 1.
            for (int i = 0; i < 180; i++)
            {
                PlayerPrefs.SetInt("isistatus" + i, 1);
            }
            PlayerPrefs.Save();
        }
    }
    // Update is called once per frame
    void Update()
    {

    }
    public void restoreendog()
    {
        hidecollection();
        for (int i = 0; i < listendog.Count; i++)
        {
            listendog[i].SetActive(true);
        }
    }
    public void hidecollection()
    {
        // listcollectionisi is indexed with listcollection's count, so it needs at least as many
        // entries.
        for (int i = 0; i < listcollection.Count; i++)
        {
            listcollection[i].SetActive(false);
            listcollectionisi[i].SetActive(false);
        }
    }
    public void restorecollection()
    {
        questionmark.SetActive(true);
        hidecollection();
        // Slot i of theme tipetema reads key i + tipetema*30, so slot 4 of theme 2 reads
        // isistatus64; 1 shows the plain object and 2 the filled one.
        for (int i = 0; i < listcollection.Count; i++)
        {
            //berwarna
            if (PlayerPrefs.GetInt("isistatus" + (i+(tipetema*30))) == 1)
            {
                listcollection[i].SetActive(true);
            }

            if (PlayerPrefs.GetInt("isistatus" + (i + (tipetema * 30))) == 2)
            {
                listcollectionisi[i].SetActive(true);
            }
        }

    }
    public void endogclicked(int index)
    {
        pemegangindex = index;
        PlayerPrefs.SetInt("isistatus" + (index + (tipetema * 30)), 2);
        PlayerPrefs.Save();
        restoreendog();
        questionmark.SetActive(false);
    }

    public void collectionisiclicked(int index)
    {
        pemegangindex = index;
        hidecollection();
        listtampil[pemegangindex].SetActive(true);
        questionmark.SetActive(false);
    }
    public void removeendog(int index)
    {
        listendog[index].SetActive(false);
        if(index == 6)
        {
            // counterads is static, so every third removal of index 6, across instances, calls
            // ads.ads1.
            counterads++;
            if(counterads>=3)
            {
                counterads = 0;
                ads.ads1();
            }
            listtampil[pemegangindex].SetActive(true);
        }
    }

    public void tampilclicked()
    {
        listtampil[pemegangindex].SetActive(false);
        restorecollection();

    }
}
