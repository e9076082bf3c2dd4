/*
 * Connects to Photon, joins or creates a room, spawns the local player with its controls enabled,
 * and updates status, currency and chat text; the master client also spawns monsters on a timer.
 */
using UnityEngine;
using System.Collections;
using Photon;
using UnityEngine.UI;

public class RealMultiplayer : Photon.MonoBehaviour {

	public Text Status, D,G,Players,PxMount,ballMnt;

	public Transform Chat;

	public Button ThrowBttn;

	public AudioSource sfx;


	void Start ()
	{
		// The version string keeps these clients apart from ones connected with a different
		// version.
		PhotonNetwork.ConnectUsingSettings ("Real");
	}
	void OnJoinedLobby()
	{
		PhotonNetwork.JoinRandomRoom ();
	}
	void OnPhotonRandomJoinFailed()
	{
		print ("failed");
		// A null name lets the server assign one.
		PhotonNetwork.CreateRoom (null);
	}
	void OnJoinedRoom()
	{
		if(PhotonNetwork.isMasterClient)
		{
			// Starts at once and repeats every 30 seconds; each run spawns three monsters 10
			// seconds apart, so one batch ends 20 seconds in.
			InvokeRepeating ("X",0,30);
		}
		Spawn ();
	}
	void Spawn()
	{
		GameObject GO =	PhotonNetwork.Instantiate ("Real", new Vector3 (0, 2, 0), Quaternion.identity, 0);
		// Controls are enabled only on the instance this client creates.
		GO.GetComponent<RotateCamera> ().enabled = true;
		GO.GetComponent<RotateCamera> ().OriginTransform.gameObject.SetActive (true);
		GO.GetComponent<MoveReal> ().enabled = true;
	}
	void X()
	{
		StartCoroutine (SpawnMonsters());
	}
	IEnumerator SpawnMonsters()
	{
		PhotonNetwork.Instantiate("OrangeMonster",new Vector3 (0, 2, 0), Quaternion.identity, 0);
		yield return new WaitForSeconds (10);
		PhotonNetwork.Instantiate("BlueMonster",new Vector3 (0, 2, 0), Quaternion.identity, 0);
		yield return new WaitForSeconds (10);
		PhotonNetwork.Instantiate ("GreenMonster", new Vector3 (0, 2, 0), Quaternion.identity, 0);
	}
	void Update()
	{
		Status.text = "Status : " + PhotonNetwork.connectionStateDetailed.ToString ();
		if (PhotonNetwork.inRoom) {
			Players.text = "Need more players : " + PhotonNetwork.room.playerCount;
		}
		D.text = SIS.DBManager.GetFunds ("Diamonds").ToString ();
		G.text = SIS.DBManager.GetFunds ("Gold").ToString ();
		PxMount.text = "Pixel Monsters : " + PlayerPrefs.GetInt ("PM");
		ballMnt.text = "Balls : " + PlayerPrefs.GetInt ("PX");
	}
	#region CHAT
	public void OnEnEdit(string m)
	{
		// Sent to all clients, sender included, so the sender's own message also appears through
		// ChatSend.
		photonView.RPC ("ChatSend", PhotonTargets.All, m, PhotonNetwork.playerName);
	}
	[PunRPC]
	public void ChatSend(string msg, string nm)
	{
		GameObject GO = (GameObject)Instantiate (Resources.Load ("ChatText"), Vector3.zero, Quaternion.identity);
		GO.transform.SetParent(Chat);
		GO.GetComponent<Text> ().text = nm + ":" + msg;
	}
	#endregion
}
