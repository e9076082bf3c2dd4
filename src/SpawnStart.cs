/*
 * Instantiates the five prefabs in order, one second apart, so five appears four seconds after the
 * scene starts.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SpawnStart : MonoBehaviour
{
	public GameObject one;

	public GameObject two;

	public GameObject three;

	public GameObject four;

	public GameObject five;

	/// <summary>
	/// Unity runs this Start as a coroutine, and each WaitForSeconds pauses only this sequence.
	/// </summary>
	private IEnumerator Start()
	{
		Object.Instantiate(one);
		yield return new WaitForSeconds(1f);
		Object.Instantiate(two);
		yield return new WaitForSeconds(1f);
		Object.Instantiate(three);
		yield return new WaitForSeconds(1f);
		Object.Instantiate(four);
		yield return new WaitForSeconds(1f);
		Object.Instantiate(five);
	}

	private void Update()
	{
	}
}
