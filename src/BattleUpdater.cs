/*
 * Refreshes a potion-buying panel through Check, which runs on Start, on each enable and after
 * Buy; CountTo animates goldTxt from curValue to a target amount.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using SIS;

public class BattleUpdater : MonoBehaviour {

	private BattleUI ui;

	public Button potionBttn;
	public Button superBttn;
	public Button extremepotionBttn;
	public Button maxPotionBttn;
	public Text goldTxt;
	public string currency;
	public float duration = 1f;
	private int curValue;

	void Awake () {
		ui = FindObjectOfType<BattleUI>();
	}

	void Start () {
		Check ();	
	}

	void OnEnable()
	{
		Check ();
	}

    public void Buy (string i)
    {
        Check ();
    }

    void Check ()
	{
	}

	/// <summary>
	/// Lerps from the starting curValue to target over duration seconds, one step per frame,
	/// truncating to int; for example, 0 to 100 over 1 s shows about 50 at 0.5 s. The final
	/// assignment lands exactly on target.
	/// </summary>
	IEnumerator CountTo (int target) {
		int start = curValue;
		for (float timer = 0; timer < duration; timer += Time.deltaTime) {
			float progress = timer / duration;
			curValue = (int)Mathf.Lerp (start, target, progress);
			goldTxt.text = "" + curValue;
			yield return null;
		}
		curValue = target;
		goldTxt.text = "" + curValue;
	}
}
