using UnityEngine;
using UnityEngine.Advertisements;

public class eggbehavior : MonoBehaviour
{
    public int nomor=3;
    // Start is called before the first frame update
    void Start()
    {
        // Missing keys read as 0, so this object stays only while its slot's status is zero.
        if(PlayerPrefs.GetInt("isistatus" + nomor) > 0)
        {
            Destroy(this.gameObject);
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
