/*
 * Sends an "I" RPC to all players on Start, buffered so players who join later also receive it. It
 * also streams this object's position and rotation through Photon, storing the received values.
 */
using UnityEngine;

public class UpdateName : MonoBehaviour
{
    public TextMesh tm;
    public PhotonView pv;

    private void Start()
    {
        pv.RPC("I", PhotonTargets.AllBuffered);
    }

    private Vector3 realPosition = Vector3.zero;

    private Quaternion realRotation = Quaternion.identity;

    public void OnPhotonSerializeView(PhotonStream stream, PhotonMessageInfo info)
    {
        if (stream.isWriting)
        {
            stream.SendNext(transform.position);
            stream.SendNext(transform.rotation);
        }
        else
        {
            // Values are read in the same order they were written, position before rotation, or
            // the casts fail.
            realPosition = (Vector3)stream.ReceiveNext();
            realRotation = (Quaternion)stream.ReceiveNext();
        }
    }


}
