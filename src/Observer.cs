/*
 * Syncs a character's pose and three animator bools from the owner to other clients, which ease
 * toward the received pose, and plays animator triggers sent by RPC.
 */
using UnityEngine;
using Photon;

public class Observer : Photon.MonoBehaviour {
	public Animator anim;
	Vector3 realPosition = Vector3.zero;
	Quaternion realRotation = Quaternion.identity;
	public bool Flyer;
	void Start()
	{
		if (anim == null)
		{
			print ("no anim");
			anim = GetComponentInChildren<Animator> ();
			if (anim == null)
			{
				anim = GetComponent<Animator> ();
			}
		}
	}

	void FixedUpdate()
	{
		if (!photonView.isMine)
		{
			// Each fixed step closes 10% of the remaining gap: 10 units away becomes 9, and about
			// 3.5 after ten steps.
			transform.position = Vector3.Lerp(transform.position, realPosition, 0.1f);
			transform.rotation = Quaternion.Lerp(transform.rotation, realRotation, 0.1f);
		}
	}

	public void OnPhotonSerializeView(PhotonStream stream, PhotonMessageInfo info)
	{
		if (stream.isWriting)
		{
			// The read branch must take values in this same order: position, rotation, Walk, Idle,
			// Fly.
			stream.SendNext(transform.position);
			stream.SendNext(transform.rotation);
			stream.SendNext (anim.GetBool("Walk"));
			stream.SendNext (anim.GetBool ("Idle"));
			stream.SendNext (anim.GetBool ("Fly"));
		}
		else
		{
			realPosition = (Vector3)stream.ReceiveNext();
			realRotation = (Quaternion)stream.ReceiveNext();
			anim.SetBool ("Walk", (bool)stream.ReceiveNext ());
			anim.SetBool ("Idle", (bool)stream.ReceiveNext ());
			anim.SetBool ("Fly", (bool)stream.ReceiveNext ());
		}
	}
	[PunRPC]
	public void TriggerHash(int hash)
	{
		anim.SetTrigger (hash);
	}
}
