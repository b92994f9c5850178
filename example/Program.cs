/*
 * Drives one scripted run of the stage from Main, with no real input or physics. It resets the
 * engine, builds a Stage, and moves the player with Walk. It calls the player scripts' public
 * methods directly and advances game time with Step, printing object states and the HUD labels
 * between phases. Each phase relies on the state the one before it left behind.
 */
using System;
using UnityEngine;

/// <summary>
/// Runs the main stage in the stand-in engine: the player collects the phones and an egg, grabs and
/// throws a torch, and the creature comes. The log prints as it goes.
/// </summary>
public static class Program
{
	/// <summary>
	/// Shared so that Hud can read the labels of the stage Main builds.
	/// </summary>
	static Stage stage;

	static void Hud ()
	{
		Console.WriteLine ("  HUD: phones " + stage.hunt.objfound.text + ", time " + stage.hunt.timeleft.text
			+ ", surprise '" + stage.hunt.terrorsurprise.text + "', enemy hp " + stage.burning.hpdisplay.text);
	}

	public static void Main ()
	{
		// Must come first: the GameObject constructor adds to the engine's static scene, so
		// objects left from an earlier run would otherwise get frames too.
		Engine.Reset ();
		stage = new Stage ();
		// The first frame sends Start, and the spawner's Update then clones the creature at the
		// single spawn point, (0, 0, -60).
		stage.Step ();
		Console.WriteLine ("  creature spawned at " + stage.creature.transform.position);
		Hud ();

		foreach (GameObject phone in stage.phones) {
			stage.Walk (phone.transform.position);
			stage.hunt.grabphone ();
		}
		stage.Walk (stage.egg.transform.position);
		stage.hunt.grabphone ();
		Hud ();

		stage.Walk (stage.torch.transform.position);
		Console.WriteLine ("  grab button shown: " + stage.hand.tombolGrab.activeSelf);
		stage.hand.ambilobor ();
		stage.Step ();
		Console.WriteLine ("  torch in hand: " + stage.hand.oborditangan.activeSelf + ", throw button shown: " + stage.hand.tombolTembak.activeSelf);
		stage.hand.tembakkan ();
		// 40 frames at 0.02 s each is 0.8 s of game time for the thrown torch's contacts with the
		// fire and the enemy.
		for (int i = 0; i < 40; i++)
			stage.Step ();
		Console.WriteLine ("  fire lit: " + stage.fire.GetComponent<ParticleSystem> ().enableEmission + ", enemy burned: " + stage.burning.burned.activeSelf);
		Hud ();

		// The loop has no frame limit: it steps until the look trigger's script has played the
		// jumpscare sound.
		while (!stage.scare.jumpscare.isPlaying)
			stage.Step ();
		Console.WriteLine ("  creature at " + stage.creature.transform.position + ", player at " + stage.player.transform.position);
		stage.Step ();
		Console.WriteLine ("  player turned to face it: " + stage.player.transform.forward);
		// Together with the step above, this makes 350 frames, 7 s of game time after the
		// jumpscare started.
		for (int i = 0; i < 349; i++)
			stage.Step ();
		Console.WriteLine ("  scare image alpha: " + stage.scare.imAlma.GetComponent<CanvasRenderer> ().GetAlpha () + ", level " + Application.loadedLevel);
		Hud ();
	}
}
