/*
 * Turns an object smoothly toward target on every physics step and, inside a closer band, also
 * moves it forward; beyond range2 it does nothing.
 */
using UnityEngine;

public class ChildRotation : MonoBehaviour {

	// Using this script makes a object rotate smoothly towards its target object

		// Target object
		public Transform target;

		// Rotation and movement values
		int moveSpeed = 3;
		int rotationSpeed = 3;
		float range = 10f;
		float range2 = 10f;
        float stop;

		// Cached transform
		Transform myTransform;

		void Awake() {
			myTransform = transform;
		}

		void FixedUpdate() {

			float distance = Vector3.Distance (myTransform.position, target.position);

            // With range and range2 both 10, this branch runs only at exactly 10 units. Below 10
            // and above stop the object also advances at moveSpeed. With stop left at 0, the last
            // branch needs zero distance.
            if (distance <= range2 && distance >= range) {
                myTransform.rotation = Quaternion.Slerp (myTransform.rotation, Quaternion.LookRotation (target.position - myTransform.position), rotationSpeed * Time.deltaTime);
            } else if (distance <= range && distance > stop) {
                myTransform.rotation = Quaternion.Slerp (myTransform.rotation, Quaternion.LookRotation (target.position - myTransform.position), rotationSpeed * Time.deltaTime);
				        myTransform.position += myTransform.forward * moveSpeed * Time.deltaTime;
			} else if (distance <= stop) {
				     myTransform.rotation = Quaternion.Slerp (myTransform.rotation, Quaternion.LookRotation (target.position - myTransform.position), rotationSpeed * Time.deltaTime);
}

		}

	}
