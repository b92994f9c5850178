/*
 * Steers a SharkCharacter on the same object toward chaseTarget each physics step. It sets the
 * character's forward, turn, up-down and roll inputs from the target's offset and bites when the
 * target is close.
 */
using UnityEngine;

public class SharkChaseAttackScript : MonoBehaviour {

	private SharkCharacter sharkCharacter;
	public GameObject chaseTarget;
	
	// Use this for initialization
	void Start () {
		sharkCharacter = GetComponent<SharkCharacter>();
	}
	
	void FixedUpdate () {
		Vector3 dif = chaseTarget.transform.position - transform.position;
		// This is squared distance. At 5 units d is 25, so 0.1 * 25 = 2.5 clamps to 2, and biting
		// starts below about 3.16 units.
		float d = dif.sqrMagnitude;
		//speed control
		sharkCharacter.forwardAccerelation = Mathf.Clamp(0.1f * d, 0, 2);

		//attack
		if(d < 10) {
			sharkCharacter.Bite();
		}
		
		//turn and up-down control
		dif.Normalize();
		// Using the unit direction keeps both inputs within -1..1, positive when the target lies
		// to the right or above.
		sharkCharacter.turnAccerelation = Vector3.Dot(dif, transform.right);
		sharkCharacter.upDownAccerelation = Vector3.Dot (dif, transform.up);

		//roll control
		if(transform.up.y > 0) {
			sharkCharacter.rollAccerelation = -transform.right.y;
		} else if(transform.right.y > 0) {
			sharkCharacter.rollAccerelation = -2 + transform.right.y;
		}else if(transform.right.y  < 0) {
			sharkCharacter.rollAccerelation = 2 - transform.right.y;
		}
		
	}
}
