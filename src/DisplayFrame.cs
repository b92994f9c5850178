/*
 * Holds animation settings for a frame display and fetches the DisplaySelectedObject from its own
 * GameObject on enable, including in edit mode.
 */
using UnityEngine;

[ExecuteInEditMode ()]
public class DisplayFrame : MonoBehaviour
{
		
		public DisplaySelectedObject displaySelectdObjects;
		public AnimationClip tarAnimation;
		/// <summary>
		/// The Inspector limits this value to the range 0 to 1.
		/// </summary>
		[Range(0,1)]
		public float
				curAnimationFrame;
		private int lastFrameInt;
		private int curFrameInt;
		public GameObject[] blindsGameObjects;
		
		void OnEnable ()
		{
				displaySelectdObjects = transform.GetComponent<DisplaySelectedObject> ();						
		}
		
		void Update()
		{

		}

}
