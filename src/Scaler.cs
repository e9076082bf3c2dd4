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
		Get();
	}

	/// <summary>
	/// Needs ml set, which Start does; an OnEnable that runs before Start leaves ml unset when this
	/// is reached.
	/// </summary>
	private void Get()
	{
		cT = ml.CurrentEnemyPokemonGO.transform;
	}

	/// <summary>
	/// The lerp uses a small factor each frame from the fixed endpoints, so the scale stays close
	/// to baseScale (dec) or close to zero (inc) rather than animating across.
	/// </summary>
	private void Update()
	{
		if (dec)
		{
			cT.localScale = Vector3.Lerp(baseScale, zero, 0.5f * Time.deltaTime);
		}
		if (inc)
		{
			cT.localScale = Vector3.Lerp(zero, baseScale, 0.5f * Time.deltaTime);
		}
	}
}
