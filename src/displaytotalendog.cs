using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class displaytotalendog : MonoBehaviour
{
    public Text totalendog;
    // Start is called before the first frame update
    void Start()
    {
        // The count comes from all status slots, shown against a fixed 30.
        totalendog.text = endog.jumlahendog()+"/30";
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
