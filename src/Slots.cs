/*
 * Keeps six health values, one for each party slot of the Player_Story on this GameObject. They
 * are refreshed from ZPlayerPrefs every 0.8 s, starting at once.
 */
using UnityEngine;
using UnityEngine.UI;

public class Slots : MonoBehaviour
{
	private Player_Story p;

	public float Slot1Health;

	public float Slot2Health;

	public float Slot3Health;

	public float Slot4Health;

	public float Slot5Health;

	public float Slot6Health;

	private void Start()
	{
		p = GetComponent<Player_Story>();
		// InvokeRepeating finds R by its name string, so renaming R stops the refresh without any
		// compile error.
		InvokeRepeating("R", 0f, 0.8f);
	}

	private void R()
	{
		Slot1Health = ZPlayerPrefs.GetFloat(p.Slot1 + "Health");
		Slot2Health = ZPlayerPrefs.GetFloat(p.Slot2 + "Health");
		Slot3Health = ZPlayerPrefs.GetFloat(p.Slot3 + "Health");
		Slot4Health = ZPlayerPrefs.GetFloat(p.Slot4 + "Health");
		Slot5Health = ZPlayerPrefs.GetFloat(p.Slot5 + "Health");
		Slot6Health = ZPlayerPrefs.GetFloat(p.Slot6 + "Health");
	}
}
