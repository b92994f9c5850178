/*
 * Checks the shark's chase script and its keyboard controller through logged animator triggers,
 * written as "shark animator: " plus the action. Shark builds an object with an Animator and a
 * SharkCharacter, and each test adds the behaviour it exercises. Input comes from Engine.Press and
 * Engine.Axis, and time advances with Frame or Run.
 */
using UnityEngine;
using Xunit;

public class SharkTests : EngineTest
{
	static GameObject Shark ()
	{
		GameObject shark = Obj ("shark");
		shark.AddComponent<Animator> ();
		shark.AddComponent<SharkCharacter> ();
		return shark;
	}

	[Fact]
	public void Shark_chases_a_target_to_its_side_and_bites_when_near ()
	{
		GameObject shark = Shark ();
		SharkChaseAttackScript chase = shark.AddComponent<SharkChaseAttackScript> ();
		chase.chaseTarget = Obj ("diver");
		// The target starts 8 units to the side; within a second the shark must close to under 7.5
		// without biting, and bite within five more.
		chase.chaseTarget.transform.position = new Vector3 (8, 0, 0);
		Engine.Run (1);
		Assert.True (Vector3.Distance (shark.transform.position, chase.chaseTarget.transform.position) < 7.5f);
		Assert.DoesNotContain ("shark animator: Bite", Engine.log);
		Engine.Run (5);
		Assert.Contains ("shark animator: Bite", Engine.log);
	}

	[Fact]
	public void Upside_down_shark_rolls_upright_the_short_way ()
	{
		foreach (float roll in new[] { 150f, 210f }) {
			GameObject shark = Shark ();
			shark.transform.rotation = Quaternion.Euler (0, 0, roll);
			SharkChaseAttackScript chase = shark.AddComponent<SharkChaseAttackScript> ();
			chase.chaseTarget = Obj ("diver");
			// The target lies 100 units straight ahead along the shark's own forward.
			chase.chaseTarget.transform.position = shark.transform.forward * 100;
			Engine.Run (0.5f);
			// From 150 or 210 degrees of roll, half a second must carry it more than 60 degrees
			// from fully inverted, below 120 or above 240, and six more seconds bring it upright.
			Assert.True (System.Math.Abs (shark.transform.eulerAngles.z - 180) > 60);
			Engine.Run (6);
			Assert.True (shark.transform.up.y > 0.99f);
		}
	}

	[Fact]
	public void Shark_keys_play_actions_and_axes_swim ()
	{
		GameObject shark = Shark ();
		shark.AddComponent<SharkUserController> ();
		string[] keys = { "h", "Fire1", "f", "g", "v", "t", "b", "c" };
		string[] actions = { "Hit", "Bite", "BiteRight", "BiteLeft", "BiteDown", "BiteUp", "TwistBiteRight", "TwistBiteLeft" };
		// The log holds nothing else, so press i must produce entry i.
		for (int i = 0; i < keys.Length; i++) {
			Engine.Press (keys[i]);
			Engine.Frame ();
			Assert.Equal ("shark animator: " + actions[i], Engine.log[i]);
		}
		// A key pressed in a frame with no physics step, or with two, acts once.
		foreach (int steps in new[] { 0, 2 }) {
			int before = Engine.log.Count;
			Engine.Press ("h");
			Engine.Frame (steps);
			Assert.Equal (new[] { "shark animator: Hit" }, Engine.log.GetRange (before, Engine.log.Count - before));
		}
		Vector3 start = shark.transform.position;
		Engine.Axis ("Vertical", 1);
		Engine.Axis ("Horizontal", 1);
		Engine.Run (1);
		// One second at full Vertical and Horizontal must move 1.5 to 2 units along world +z and
		// turn the yaw to 55 to 65 degrees.
		Assert.InRange (Vector3.Dot (shark.transform.position - start, Vector3.forward), 1.5f, 2f);
		Assert.InRange (shark.transform.eulerAngles.y, 55f, 65f);
	}

	[Fact]
	public void Dead_shark_does_not_act_until_reborn ()
	{
		GameObject shark = Shark ();
		shark.AddComponent<SharkUserController> ();
		Engine.Press ("k");
		Engine.Frame ();
		Vector3 at = shark.transform.position;
		Engine.Press ("h");
		Engine.Run (1);
		// While dead, H is ignored and the shark stays put; after L it acts and moves again.
		Assert.Equal (at, shark.transform.position);
		Assert.Equal (new[] { "shark animator: Death" }, Engine.log);
		Engine.Press ("l");
		Engine.Frame ();
		Engine.Press ("h");
		Engine.Frame ();
		Assert.Equal (new[] { "shark animator: Death", "shark animator: Rebirth", "shark animator: Hit" }, Engine.log);
		Assert.NotEqual (at, shark.transform.position);
	}
}
