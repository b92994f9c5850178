/*
 * Finds every OptionsDisplay in the loaded scene and calls GOCleanup on each; it also runs in edit
 * mode.
 */
using UnityEngine;

[ExecuteInEditMode ()]
public class CleanUpAll : MonoBehaviour
{
	
	void OnEnable ()
	{	
	}
	
	public void CleanupScene ()
	{
		// Find the Cars and clean them up
		OptionsDisplay[] tarCarsInst = OptionsDisplay.FindObjectsOfType (typeof(OptionsDisplay)) as OptionsDisplay[];
		
		foreach (OptionsDisplay curCar in tarCarsInst) {
			
			curCar.GOCleanup ();
		}		
	}		
}
