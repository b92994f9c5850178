/*
 * Maps keyboard and button input each frame to a SharkCharacter on the same object. Key presses
 * trigger one-off actions such as bites, hit, death and rebirth. Held keys and the axes set its
 * movement inputs.
 */
using UnityEngine;

public class SharkUserController : MonoBehaviour {

	private SharkCharacter sharkCharacter;

	// Use this for initialization
	void Start () {
		// Cached once, so Update needs a SharkCharacter on this same object.
		sharkCharacter = GetComponent<SharkCharacter>();
	}
	
	void Update () {
		// action trigger
		if(Input.GetKeyDown(KeyCode.H)) {
			sharkCharacter.Hit ();
		}
		
		if(Input.GetButtonDown("Fire1")) {
			sharkCharacter.Bite();
		}


		if(Input.GetKeyDown(KeyCode.F)) {
			sharkCharacter.BiteRight();
		}
		if(Input.GetKeyDown(KeyCode.G)) {
			sharkCharacter.BiteLeft();
		}
		if(Input.GetKeyDown(KeyCode.V)) {
			sharkCharacter.BiteDown();
		}
		
		if(Input.GetKeyDown(KeyCode.T)) {
			sharkCharacter.BiteUp();
		}
		
		if(Input.GetKeyDown(KeyCode.B)) {
			sharkCharacter.TwistBiteRight();
		}
		
		if(Input.GetKeyDown(KeyCode.C)) {
			sharkCharacter.TwistBiteLeft();
		}
		
		if(Input.GetKeyDown(KeyCode.K)) {
			sharkCharacter.Death();
		}

		if(Input.GetKeyDown(KeyCode.L)) {
			sharkCharacter.Rebirth();
		}

		//movement controll
		if(Input.GetKey(KeyCode.U)) {
			// Lerp by deltaTime eases toward the target; each frame closes deltaTime's share of the
			// remaining gap (2% in a 0.02 s frame).
			sharkCharacter.upDownAccerelation = Mathf.Lerp(sharkCharacter.upDownAccerelation, 1, Time.deltaTime);
		} else if(Input.GetKey (KeyCode.N)) {
			sharkCharacter.upDownAccerelation = Mathf.Lerp(sharkCharacter.upDownAccerelation, -1, Time.deltaTime);
		} else {
			// With neither U nor N held, pitch eases back to zero instead of snapping; U wins if
			// both are held.
			sharkCharacter.upDownAccerelation = Mathf.Lerp(sharkCharacter.upDownAccerelation, 0, Time.deltaTime);
		}

		if(Input.GetKey(KeyCode.Z)) {
			sharkCharacter.rollAccerelation = Mathf.Lerp(sharkCharacter.rollAccerelation, 1, Time.deltaTime);
		} else if(Input.GetKey (KeyCode.X)) {
			sharkCharacter.rollAccerelation = Mathf.Lerp(sharkCharacter.rollAccerelation, -1, Time.deltaTime);
		} else {
			sharkCharacter.rollAccerelation = Mathf.Lerp(sharkCharacter.rollAccerelation, 0, Time.deltaTime);
		}
		
		// Adding 1 shifts the axis from -1..1 to 0..2, so with no input the forward value is 1 and
		// only full backward input brings it to 0.
		sharkCharacter.forwardAccerelation = Input.GetAxis("Vertical") + 1;
		sharkCharacter.turnAccerelation = Input.GetAxis("Horizontal");
	}
}
