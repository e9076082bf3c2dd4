/*
 * Deactivates its own GameObject a set number of seconds after each enable. In the Battle setting
 * it first sets the local Photon player's "Battling" custom property to false if it was true.
 */
using UnityEngine;
using System.Collections;
using Hashtable = ExitGames.Client.Photon.Hashtable;

public class TurnOff : MonoBehaviour
{
	public float seconds;
	public enum Scene{
		None,
		Battle
		
	}
	public Scene CurrentScene;
	private BattleManager M;

	void Awake()
	{
		if (CurrentScene == Scene.Battle)
			M = FindObjectOfType<BattleManager>();
	}

	void Start()
	{
	}
    /// <summary>
    /// Runs on every enable, so reactivating the object restarts the countdown.
    /// </summary>
    private void OnEnable() {
      StartCoroutine(X());
    }
	IEnumerator X()
	{
		yield return new WaitForSeconds(seconds);
		if (CurrentScene == Scene.Battle)
		{
			if ((bool)PhotonNetwork.player.customProperties["Battling"] == true)
			{
				
				Hashtable Custom = new Hashtable();
				Custom.Add("Battling", false);
				PhotonNetwork.player.SetCustomProperties(Custom);


			}
		}
		// Deactivating the object also ends this coroutine.
		gameObject.SetActive(false);
	}
}
