using System.Collections.Generic;
using UnityEngine;

[ExecuteInEditMode ()]
public class OptionsDisplay : MonoBehaviour
{
	/// <summary>
	/// One car's option objects; the shown ones are active.
	/// </summary>
	public List<GameObject> options = new List<GameObject> ();

	/// <summary>
	/// Destroys the options that are not shown.
	/// </summary>
	public void GOCleanup ()
	{
		for (int i = options.Count - 1; i >= 0; i--) {
			if (!options [i].activeSelf) {
				Destroy (options [i]);
				options.RemoveAt (i);
			}
		}
	}
}
