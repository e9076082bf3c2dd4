/*
 * Moves this object forward at forwardSpeed units per second each physics step and, every seconds
 * seconds, turns it about local y as Turn selects.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class RunningScript : MonoBehaviour
{
	public enum T
	{
		None,
		Left,
		Right
	}

	public float seconds = 3f;

	public float forwardSpeed = 3f;

	private Transform t;

	public T Turn;

	private void Start()
	{
		t = transform;
		StartCoroutine(Meantime());
	}

	private IEnumerator Meantime()
	{
		yield return new WaitForSeconds(seconds);
		switch (Turn)
		{
		case T.Left:
		{
			float y = t.rotation.y - 90f;
			t.Rotate(0f, y, 0f);
			break;
		}
		case T.Right:
		{
			float y = t.rotation.y + 90f;
			t.Rotate(0f, y, 0f);
			break;
		}
		}
		// Starting a fresh copy of the coroutine repeats the wait-and-turn cycle, and with Turn
		// set to None it only waits again.
		StartCoroutine(Meantime());
		yield return null;
	}

	private void FixedUpdate()
	{
		transform.position += transform.forward * Time.deltaTime * forwardSpeed;
	}
}
