/*
 * Each F9 press saves a numbered screenshot, skipping numbers whose file already exists.
 */
using UnityEngine;
using System.IO;

public class TakeScreenshot : MonoBehaviour
{
	
	int screenshotCount;

	void Update () {
		// Take a shot immediately
		if(Input.GetKeyDown("f9")){
			string filename;
			// If screenshot1.png already exists, the counter moves on and saves screenshot2.png.
			do{
				screenshotCount++;
				filename = "screenshot" + screenshotCount + ".png";
			}
			while(File.Exists(filename));
			ScreenCapture.CaptureScreenshot(filename);
		}
	}
}
