/*
 * Drives a joystick-controlled player. FixedUpdate moves the transform by stick input scaled by
 * Speed and refreshes the grounded flag with a short downward raycast, and PlayerJump reads that
 * flag before setting upward velocity. Update copies the Gold and Diamonds funds, a saved "PM"
 * count and the ball count into UI texts each frame. Throw spends balls and Buy adds 30, while
 * Start schedules a monster wave every 30 seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


[RequireComponent(typeof(Rigidbody))]  
public class TestPlayer : MonoBehaviour {
	Transform myTransform;
	Rigidbody myRigidbody;
	public Text Gold, Diamonds, PM, PX, BattleText;
	public GameObject Load;
	public GameObject Ball;
	public Transform ThrowSpot;
	public AudioSource sfx;

	bool isGrounded;


	public string moveJoystickName = "Movement";
	public float Speed = 0.1f;
	public float force = 100f;
	public float balls = 30f;
	[HideInInspector] public bool running;


	private void Start()
	{
		myTransform = GetComponent<Transform>();
		myRigidbody = GetComponent<Rigidbody> ();
		// After 10 seconds, X removes the scene objects found under the names "L" and "L2".
		StartCoroutine (X ());
		running = false;
		// Calls U at once and then every 30 seconds; each wave spans 20 seconds, so it ends before
		// the next one begins.
		InvokeRepeating("U", 0.0f, 30.0f);
	}
	
	IEnumerator X(){
		yield return new WaitForSeconds (10.0f);
		Destroy(GameObject.Find ("L"));
		Destroy (GameObject.Find ("L2"));
	}

	void U()
	{
		StartCoroutine (SpawnMonsters ());
	}

	void FixedUpdate()
	{
		Vector2 move = UltimateJoystick.GetPosition(moveJoystickName);
		if (move != Vector2.zero) {
			Vector3 playerMove = new Vector3 (move.x, 0f, move.y);
			Vector2 absStick = new Vector2 (Mathf.Abs (move.x), Mathf.Abs (move.y));
			// The larger stick axis sets the scale: with stick (0.3, 0.8) and Speed 0.1, the move
			// is (0.3, 0, 0.8) * 0.08 = (0.024, 0, 0.064) per physics step.
			if (absStick.y > absStick.x) {
				if (move.y > 0)
				{
					playerMove *= Speed * absStick.y;
				}
				else
				{
					playerMove *= Speed * absStick.y;
				}
			} else {
				playerMove *= Speed * absStick.x;
			}
			// Translate with no Space argument moves in the player's local axes.
			myTransform.Translate (playerMove);
		}
		PlayerJumpCheck ();
	}

	public void Run()
	{
		running = !running;
		if (running)
		{
			Speed = 0.2f;
		}
		else
		{
			Speed = 0.11f;
		}
	}

	void GH()
	{
		if (SIS.DBManager.isPurchased ("battle")) {
			Destroy (GameObject.Find ("Kounter"));
			return;
		}
		SIS.IAPManager.PurchaseProduct ("battle");
		BattleText.text = "You need battle mode";
	}
	void Update()
	{
		Gold.text = SIS.DBManager.GetFunds ("Gold").ToString ();
		Diamonds.text = SIS.DBManager.GetFunds ("Diamonds").ToString ();
		PM.text = "Pixel Monsters : " + PlayerPrefs.GetInt ("PM").ToString ();
		PX.text = "Balls: " + balls.ToString ();
	}
	void PlayerJumpCheck ()
	{
		RaycastHit hit;
		// Grounded only while the ray hits something within 1.1 units below the position.
		if (Physics.Raycast (myTransform.position, Vector3.down, out hit, 1.1f)) { 
			if (!isGrounded) {
				isGrounded = true;		
			}
		}
		else
		{
			isGrounded = false;
		}
	}


	public void Throw()
	{
		if (balls > 0)
		{
			GameObject ball = Instantiate(Ball, ThrowSpot.position, Quaternion.identity);
			Rigidbody rb = ball.GetComponent<Rigidbody>();
			// The Ball prefab needs a Rigidbody, or rb is null here.
			rb.velocity = ThrowSpot.forward * force;
			balls--;
		}
	}

	public void Restore()
	{
		SIS.IAPManager.RestoreTransactions ();
	}

	public void load()
	{
		Load.SetActive (true);
	}

	public void PlayerJump() {
		if (isGrounded) {
			Vector3 playerJump = new Vector3 (0f, 5f, 0f);
			myRigidbody.velocity = playerJump;
		}
	}

	public void Buy(int i)
	{
		// Any value other than 1 pays in Diamonds; with too few funds nothing changes.
		if (i == 1)
		{
			if (SIS.DBManager.GetFunds("Gold") >= 200)
			{
				SIS.DBManager.SetFunds("Gold", SIS.DBManager.GetFunds("Gold") - 200);
				balls = balls + 30;
			}
		}
		else
		{
			if (SIS.DBManager.GetFunds("Diamonds") >= 50)
			{
				SIS.DBManager.SetFunds("Diamonds", SIS.DBManager.GetFunds("Diamonds") - 50);
				balls = balls + 30;
			}
		}
	}

	IEnumerator SpawnMonsters()
	{
		// Three monsters spawn at the same fixed point, 10 seconds apart.
		Instantiate(Resources.Load("OrangeMonster"), new Vector3(20f, 2f, 635f), Quaternion.identity);
		yield return new WaitForSeconds(10f);
		Instantiate(Resources.Load("BlueMonster"), new Vector3(20f, 2f, 635f), Quaternion.identity);
		yield return new WaitForSeconds(10f);
		Instantiate(Resources.Load("GreenMonster"), new Vector3(20f, 2f, 635f), Quaternion.identity);
	}
}
