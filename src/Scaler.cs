using System;
using UnityEngine;

public class Scaler : MonoBehaviour
{
	public MoveList_Story ml;

	public Transform cT;

	private Vector3 zero = Vector3.zero;

	public Vector3 baseScale;

	public bool inc;

	public bool dec;

	private void Start()
	{
		ml = UnityEngine.Object.FindObjectOfType<MoveList_Story>();
		Get();
	}

	private void OnEnable()
	{
		if (ml == null)
		{
			ml = UnityEngine.Object.FindObjectOfType<MoveList_Story>();
		}
		Get();
	}

	/// <summary>
	/// Needs ml set, which Start does; OnEnable sets it too when it runs before Start.
	/// </summary>
	private void Get()
	{
		cT = ml.CurrentEnemyPokemonGO.transform;
	}

	/// <summary>
	/// The lerp uses a small factor each frame from the current scale, so the scale moves
	/// towards zero (dec) or towards baseScale (inc).
	/// </summary>
	private void Update()
	{
		if (dec)
		{
			cT.localScale = Vector3.Lerp(cT.localScale, zero, 0.5f * Time.deltaTime);
		}
		if (inc)
		{
			cT.localScale = Vector3.Lerp(cT.localScale, baseScale, 0.5f * Time.deltaTime);
		}
	}
}
