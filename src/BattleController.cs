/*
 * Maps Control Freak 2 input onto a networked player: movement axes choose Idle or Walk each
 * physics step, and Jump presses go to all clients as buffered RPCs.
 */
using UnityEngine;
using ControlFreak2;

public class BattleController : Photon.MonoBehaviour 
{
	private BattleUI ui;
	private Transform myTransform;
	private Rigidbody myRigidbody;
	private bool isGrounded;

	[HideInInspector]
	public bool running;
	public Animator anim;

	string moveJoystickName = "Movement";
	/// <summary>
	/// Hashed once so the RPC carries an int instead of the trigger name.
	/// </summary>
	int jumpHash = Animator.StringToHash ("Jump");

	void Start()
	{
		myTransform = GetComponent<Transform> ();
		myRigidbody = GetComponent<Rigidbody> ();
		ui = FindObjectOfType<BattleUI> ();

        if (anim == null)
        {
            print ("no anim");
        }
    }

	void FixedUpdate()
	{
		// Any nonzero axis, such as Horizontal 0.3, selects Walk; clamping to length 1 cannot make
		// it zero.
		if (Vector3.ClampMagnitude (new Vector3 (CF2Input.GetAxis ("Horizontal"), 0f, CF2Input.GetAxis ("Vertical")), 1f) != Vector3.zero) {
			anim.SetBool ("Idle", false);
			anim.SetBool ("Walk", true);
		} else {
			anim.SetBool ("Idle", true);
			anim.SetBool ("Walk", false);
		}

	}

	void Update()
	{
		PlayerJumpCheck ();
	}

	void PlayerJumpCheck()
	{
		if (CF2Input.GetButtonDown ("Jump")) {
			// AllBuffered also replays the trigger to players who join later.
			photonView.RPC ("TriggerHash", PhotonTargets.AllBuffered,jumpHash);
		}
	}

	public void PlayerJump()
	{
		if (isGrounded) {
			Vector3 jumpVelocity = new Vector3 (0f, 5f, 0f);
			myRigidbody.velocity = jumpVelocity;

			photonView.RPC ("TriggerHash", PhotonTargets.AllBuffered,jumpHash);
		}
	}
}
