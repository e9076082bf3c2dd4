/*
 * Manages the world session: connects with a version chosen by scene, joins or creates a room,
 * spawns the chosen character at a random spot, stores the selection in PlayerPrefs under
 * "Current", and unlocks the purchasable characters with real money or diamonds. Leaving the room
 * shows an interstitial ad and loads the menu scene.
 */
using UnityEngine;
using Photon;
using UnityEngine.UI;
using System;
using SIS;

public class RoomManager : Photon.MonoBehaviour {

	UI ui;

	public Transform[] spawnSpots;

	public string CurrentPKM;

	public GameObject standbyCam;
	void Start()
	{
		if (PhotonNetwork.connected) {
			print ("already conne");
		} else {
			// Each world scene uses its own version string, so players in World1 and World2 are
			// matched separately; any other scene name does not connect here.
			switch(Loader.SceneName())
			{
			case "World1":
				PhotonNetwork.ConnectUsingSettings ("0.1");
				break;
			case "World2":
				PhotonNetwork.ConnectUsingSettings ("0.2");
				break;
			}
		}
		ui = FindObjectOfType<UI> ();
		CurrentPKM = PlayerPrefs.GetString("Current");
		// An empty or missing value falls back to a default character, saved so later reads find
		// it.
		if (string.IsNullOrEmpty (CurrentPKM))
		{
			CurrentPKM = "Bulbasaur";
			PlayerPrefs.SetString ("Current", CurrentPKM);
		}
		ui.loadtxt.gameObject.SetActive (true);
	}

	[PunRPC]
	public void ChatSend(string msg, string nm)
	{
		GameObject GO = (GameObject)Instantiate (Resources.Load ("ChatText"), Vector3.zero, Quaternion.identity);
		GO.transform.SetParent(ui.Chat);
		GO.GetComponent<Text> ().text = nm + ":" + msg;
	}
	void OnJoinedLobby()
	{
		PhotonNetwork.JoinRandomRoom ();
	}
	void OnJoinedRoom()
	{
		ui.MenuScreen.SetActive (true);
		ui.UpdateIMG (CurrentPKM);

		ui.RegScreen.SetActive (false);
		ui.loadtxt.gameObject.SetActive (false);
		Destroy (GameObject.Find ("HoldOn"));
	}
	void OnPhotonRandomJoinFailed()
	{
		RoomOptions room = new RoomOptions ();
		// Rooms created here hold up to 13 players and are listed for random joins.
		room.MaxPlayers = 13;
		room.IsOpen = true;
		room.IsVisible = true;
		PhotonNetwork.CreateRoom (null, room, TypedLobby.Default);
	}
	public void Play()
	{
		standbyCam.SetActive (false);
		ui.MenuScreen.SetActive (false);
		ui.JoystickCanv.SetActive (true);
		ui.RegScreen.SetActive (true);
		// The int overload excludes the upper bound: with 4 spots, ind is 0 to 3.
		int ind = UnityEngine.Random.Range (0, spawnSpots.Length);
		GameObject GO =	PhotonNetwork.Instantiate (CurrentPKM,spawnSpots[ind].position , Quaternion.identity, 0);
		GO.GetComponent<NetworkPlayer> ().enabled = true;
		GO.GetComponent<Controller> ().enabled = true;
		// Renaming the local copy drops the (Clone) suffix; NetworkPlayer strips that suffix for
		// copies that keep it.
		GO.transform.name = CurrentPKM;
	}
	void Update()
	{
		// The loading text shows the connection state only while it is active; OnJoinedRoom hides
		// it.
		if (ui.loadtxt.gameObject.activeInHierarchy) {
			ui.loadtxt.text = PhotonNetwork.connectionStateDetailed.ToString ();
		}
		// Space and Q spawn fixed prefabs with the same steps as Play, except that the object is
		// not renamed.
		if(Input.GetKeyDown(KeyCode.Space))
		{
			standbyCam.SetActive (false);
			ui.MenuScreen.SetActive (false);
			ui.JoystickCanv.SetActive (true);
			ui.RegScreen.SetActive (true);
			int ind = UnityEngine.Random.Range (0, spawnSpots.Length);
			GameObject GO =	PhotonNetwork.Instantiate ("Freddy",spawnSpots[ind].position , Quaternion.identity, 0);
			GO.GetComponent<NetworkPlayer> ().enabled = true;
			GO.GetComponent<Controller> ().enabled = true;
		}
		if(Input.GetKeyDown(KeyCode.Q))
		{
			standbyCam.SetActive (false);
			ui.MenuScreen.SetActive (false);
			ui.JoystickCanv.SetActive (true);
			ui.RegScreen.SetActive (true);
			int ind = UnityEngine.Random.Range (0, spawnSpots.Length);
			GameObject GO =	PhotonNetwork.Instantiate ("Foxy",spawnSpots[ind].position , Quaternion.identity, 0);
			GO.GetComponent<NetworkPlayer> ().enabled = true;
			GO.GetComponent<Controller> ().enabled = true;
		}
	}
	public void ChangePKM(string pkm)
	{
		CurrentPKM = pkm;
		PlayerPrefs.SetString ("Current", CurrentPKM);
		ui.T ();
	}
	/// <summary>
	/// Set by PaySelection to a lowercase key; PayWithMoney maps it to a product id, while
	/// PayWithDiamonds buys the diamond id, the key with the trailing underscore.
	/// </summary>
	string BuyableCharacter;
	public void PayWithMoney()
	{

		// A key outside these four buys nothing, but the prompt is still closed.
		switch(BuyableCharacter)
		{
		case "zapdos":
			IAPManager.PurchaseProduct ("z");
			break;
		case "moltres":
			IAPManager.PurchaseProduct ("m");
			break;
		case "articuno":
			IAPManager.PurchaseProduct ("a");
			break;
		case "mew":
			IAPManager.PurchaseProduct ("mm");
			break;
		}



		ui.BuyPrompt.SetActive (false);
    }
	public void PayWithDiamonds()
	{
		// For example, "mew" buys "mew_".
		IAPManager.PurchaseProduct (BuyableCharacter + "_");
		ui.BuyPrompt.SetActive (false);
	}
	public void PaySelection(string pkm)
	{
		// A character counts as owned if either its money id or its diamond id is purchased; names
		// not listed here do nothing.
		switch(pkm)
		{
		case "Zapdos":
			if (DBManager.isPurchased ("z") || DBManager.isPurchased ("zapdos_")) {
				ChangePKM (pkm);
			} else {
				ui.BuyPrompt.SetActive (true);
				ui.BuyPromptIMG.sprite = ui.zapdos;
				BuyableCharacter = "zapdos";
				// The diamond button is enabled only at 230 or more: 229 disables it, 230 enables
				// it.
				if(DBManager.GetFunds("Diamonds")<230)
				{
					ui.BuyPromptDiamonds.interactable = false;
				}else
				{
					ui.BuyPromptDiamonds.interactable = true;
				}
			}
			break;
		case "Articuno":
			if (DBManager.isPurchased ("a") || DBManager.isPurchased ("articuno_")) {
				ChangePKM (pkm);
			} else {
				ui.BuyPrompt.SetActive (true);
				ui.BuyPromptIMG.sprite = ui.articuno;
				BuyableCharacter = "articuno";
				if(DBManager.GetFunds("Diamonds")<230)
				{
					ui.BuyPromptDiamonds.interactable = false;
				}else
				{
					ui.BuyPromptDiamonds.interactable = true;
				}
			}
			break;
		case "Moltres":
			if (DBManager.isPurchased ("m") || DBManager.isPurchased ("moltres_")) {
				ChangePKM (pkm);
			} else {
				ui.BuyPrompt.SetActive (true);
				ui.BuyPromptIMG.sprite = ui.moltres;
				BuyableCharacter = "moltres";
				if(DBManager.GetFunds("Diamonds")<230)
				{
					ui.BuyPromptDiamonds.interactable = false;
				}else
				{
					ui.BuyPromptDiamonds.interactable = true;
				}
			}
			break;
		case "Mew":
			if (DBManager.isPurchased ("mm") || DBManager.isPurchased ("mew_")) {
				ChangePKM (pkm);
			} else {
				ui.BuyPrompt.SetActive (true);
				ui.BuyPromptIMG.sprite = ui.mew;
				BuyableCharacter = "mew";
				if(DBManager.GetFunds("Diamonds")<230)
				{
					ui.BuyPromptDiamonds.interactable = false;
				}else
				{
					ui.BuyPromptDiamonds.interactable = true;
				}
			}
			break;
		}
	}
	public void Leave()
	{
		// Leaving raises OnLeftRoom below, which shows an interstitial and loads the menu.
		PhotonNetwork.LeaveRoom (true);
	}
	void OnLeftRoom()
	{
		Ads.Interstitial ();
		Loader.Load ("Menu");
	}
}
