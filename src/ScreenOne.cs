/*
 * Each time this object is enabled, guyAnim walks forward at 5 units per second. It appears after
 * 5 s, hides 20 s later, reappears 20 s after that and hides after another 10 s.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ScreenOne : MonoBehaviour
{
	public GameObject guyAnim;

	private Vector3 oP;

	private void Awake()
	{
		// This position is stored in Awake, so each reappearance restarts at the scene's starting
		// spot rather than where the last walk ended.
		oP = guyAnim.transform.position;
	}

	private void Start()
	{
	}

	private void OnEnable()
	{
		StartCoroutine(V());
	}

	private void Update()
	{
		if (guyAnim.activeInHierarchy)
		{
			guyAnim.transform.Translate(Vector3.forward * 5f * Time.deltaTime);
		}
	}

	private IEnumerator V()
	{
		yield return new WaitForSeconds(5f);
		guyAnim.SetActive(true);
		guyAnim.transform.position = oP;
		yield return new WaitForSeconds(20f);
		guyAnim.SetActive(false);
		yield return new WaitForSeconds(20f);
		guyAnim.SetActive(true);
		guyAnim.transform.position = oP;
		yield return new WaitForSeconds(10f);
		guyAnim.SetActive(false);
	}
}
