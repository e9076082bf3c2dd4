/*
 * Spins this object each physics step about the local axis chosen by X, at speed degrees per
 * second.
 */
using UnityEngine;

public class RotateAxis : MonoBehaviour
{
	public enum Axix
	{
		Up,
		left,
		right,
		down,
		y,
		x,
		z
	}

	public Axix X;

	public float speed;

	private void Start()
	{
	}

	private void FixedUpdate()
	{
		switch (X)
		{
		case Axix.Up:
			transform.Rotate(Vector3.up * speed * Time.deltaTime);
			break;
		// down and left are the negated up and right vectors, so they turn the opposite way. The
		// x, y and z cases give the same turns as right, Up and forward.
		case Axix.down:
			transform.Rotate(Vector3.down * speed * Time.deltaTime);
			break;
		case Axix.left:
			transform.Rotate(Vector3.left * speed * Time.deltaTime);
			break;
		case Axix.right:
			transform.Rotate(Vector3.right * speed * Time.deltaTime);
			break;
		case Axix.x:
			transform.Rotate(speed * Time.deltaTime, 0f, 0f);
			break;
		case Axix.y:
			transform.Rotate(0f, speed * Time.deltaTime, 0f);
			break;
		case Axix.z:
			transform.Rotate(0f, 0f, speed * Time.deltaTime);
			break;
		}
	}
}
