/*
 * Places the camera after each frame's updates so it trails target at distance behind and height
 * above. Its yaw and height ease toward the target's through damped lerps, and then the camera
 * aims at the target.
 */
using UnityEngine;

public class CameraFollow : MonoBehaviour {

	public Transform target;
	public float distance = 10.0f;
	public float height = 5.0f;
	public float heightDamping = 2.0f;
	public float rotationDamping = 3.0f;

	void LateUpdate () {
		
		// With no target assigned the camera stays where it is.
		if (!target)
			return;
		
		float wantedRotationAngle = target.eulerAngles.y;
		float wantedHeight = target.position.y + height;
		float currentRotationAngle = transform.eulerAngles.y;
		float currentHeight = transform.position.y;
		
		currentRotationAngle = Mathf.LerpAngle (currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
		
		currentHeight = Mathf.Lerp (currentHeight, wantedHeight, heightDamping * Time.deltaTime);
		
		Quaternion currentRotation = Quaternion.Euler (0, currentRotationAngle, 0);
		
		transform.position = target.position;
		transform.position -= currentRotation * Vector3.forward * distance;
		
		// Only y is replaced, so the horizontal spot follows the eased yaw while the height uses
		// the damped value.
		Vector3 _pos = transform.position;
		_pos.y = currentHeight;
		transform.position = _pos;
		transform.LookAt (target);
		
	}
}
