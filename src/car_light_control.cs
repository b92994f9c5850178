/*
 * Start turns both lights off; Q toggles the main light only while interior_light_bool is false,
 * and T toggles the interior light only while it is true.
 */
using UnityEngine;

public class car_light_control : MonoBehaviour
{
	private Light light;
	private Light interior_light;
	public bool interior_light_bool;
	// Use this for initialization
	void Start ()
	{
		light = gameObject.GetComponent<Light> ();
		interior_light = gameObject.GetComponent<Light> ();
		light.enabled = false;
		interior_light.enabled = false;
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(Input.GetKeyDown(KeyCode.Q) && interior_light_bool == false)
		{
			light.enabled=!light.enabled;      
		}
		if(Input.GetKeyDown(KeyCode.T) && interior_light_bool == true)
		{
			interior_light.enabled =! interior_light.enabled;       
		}
	}
}
