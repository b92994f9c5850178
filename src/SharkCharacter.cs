/*
 * Moves a shark each physics step from four input-like fields scaled by the two speeds, and passes
 * named actions to its Animator as triggers. Death stops both the movement and later triggers
 * until Rebirth.
 */
using UnityEngine;

public class SharkCharacter : MonoBehaviour {
	public float forwardAccerelation;
	public float turnAccerelation;
	public float upDownAccerelation;
	public float rollAccerelation;
	public float forwardSpeed = 1f;
	/// <summary>
	/// Degrees per second at an input of 1: turnAccerelation 1 gives 60°/s, 1.2° in a 0.02 s step.
	/// </summary>
	public float turnSpeed = 60f;
	Animator sharkAnimator;
	bool isAlive = true;

	void Start () {
		sharkAnimator = GetComponent<Animator> ();
	}

	void FixedUpdate () {
		if (!isAlive) {
			return;
		}
		// Positive values turn toward transform.right, pitch toward transform.up and raise the right side.
		transform.rotation = transform.rotation * Quaternion.Euler (-upDownAccerelation * turnSpeed * Time.deltaTime, turnAccerelation * turnSpeed * Time.deltaTime, rollAccerelation * turnSpeed * Time.deltaTime);
		// With forwardAccerelation 1 and forwardSpeed 1, it moves 1 unit per second of steps along
		// its own facing.
		transform.position += transform.forward * forwardAccerelation * forwardSpeed * Time.deltaTime;
	}

	void action (string trigger) {
		if (isAlive) {
			sharkAnimator.SetTrigger (trigger);
		}
	}

	public void Hit () { action ("Hit"); }
	public void Bite () { action ("Bite"); }
	public void BiteRight () { action ("BiteRight"); }
	public void BiteLeft () { action ("BiteLeft"); }
	public void BiteDown () { action ("BiteDown"); }
	public void BiteUp () { action ("BiteUp"); }
	public void TwistBiteRight () { action ("TwistBiteRight"); }
	public void TwistBiteLeft () { action ("TwistBiteLeft"); }

	public void Death () {
		// The trigger is sent before isAlive is cleared, or action would drop it.
		action ("Death");
		isAlive = false;
	}

	public void Rebirth () {
		// Set first so that action lets the Rebirth trigger through.
		isAlive = true;
		action ("Rebirth");
	}
}
