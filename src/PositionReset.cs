/*
 * Moves any collider tagged Player that enters this trigger, either to the fixed ResetVector when
 * option is None or to the Manager's CenterReturnSpot when option is ReturnSpot.
 */
using UnityEngine;

public class PositionReset : MonoBehaviour
{
	public enum Option
	{
		None,
		ReturnSpot
	}

	public Vector3 ResetVector;

	public Option option;

	private void OnTriggerEnter(Collider col)
	{
		if (col.tag == "Player")
		{
			if (option == Option.None)
			{
				col.transform.position = ResetVector;
			}
			if (option == Option.ReturnSpot)
			{
				Vector3 position = Object.FindObjectOfType<Manager>().CenterReturnSpot.position;
				col.transform.position = position;
			}
		}
	}
}
