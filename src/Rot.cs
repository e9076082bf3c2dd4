/*
 * Spins this object about its local up axis at 100 degrees per second.
 */
using UnityEngine;

public class Rot : MonoBehaviour
{
	private void FixedUpdate()
	{
		transform.Rotate(Vector3.up * 100f * Time.deltaTime);
	}
}
