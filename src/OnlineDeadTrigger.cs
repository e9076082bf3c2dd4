/*
 * Destroys the local player's networked object on entering this trigger, then leaves the room.
 */
using UnityEngine;

public class OnlineDeadTrigger : Photon.MonoBehaviour 
{
	void Start()
	{
	}
	void OnTriggerEnter(Collider cp)
	{
		if (cp.tag == "Player" && cp.GetComponent<PhotonView> ().isMine)
		{
			PhotonNetwork.Destroy (cp.gameObject);
			FindObjectOfType<RoomManager> ().Leave ();
		}
	}
}
