using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows one random line from badguys per call to texttampil.
/// </summary>
public class dialog : MonoBehaviour
{
    public Text scrip;
    public List<string> badguys = new List<string>();
    int counter;

    // Start is called before the first frame update
    void Start()
    {
        ads.ads1();
        texttampil();
    }


    public void texttampil()
    {
        // The upper bound is exclusive, and an empty badguys list throws here.
        scrip.text = badguys[Random.Range(0, badguys.Count)];
        counter++;
        // This fires on every fourth call, after which the count restarts from zero.
        if (counter > 3)
        {
            ads.ads1();
            counter = 0;
        }
    }

    // Update is called once per frame
    void Update()
    {

    }
}
