/*
 * Moves an object along one of three local directions, switching at random intervals.
 */
using UnityEngine;

public class MonsterMove : MonoBehaviour {

    public float speed;
    private Vector3 dir;
    private float timer = 3;

	// Use this for initialization
	void Start () {

        dir = Vector3.forward;

	}
	
	// Update is called once per frame
	void Update () {

        timer -= Time.deltaTime;

		if (timer <= 0){

            // The first switch comes after 3 seconds; later ones come after a random 3 to 6
            // seconds.
            timer = Random.Range(3f, 6f);
            ChangeDirection();

		}

	}

    void FixedUpdate() {

        transform.Translate(dir * speed * Time.deltaTime);

    }

    void ChangeDirection (){

        // The integer overload excludes 3, so the result is 0, 1 or 2 and backward is never
        // chosen.
        int choice = Random.Range(0, 3);

        if (choice == 0){
            dir = Vector3.forward;
        }
        if (choice == 1){

            dir = Vector3.right;

        }
        if (choice == 2){

            dir = Vector3.left;

        }

    }
}
