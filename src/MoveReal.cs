/*
 * Moves a player from the joystick at one speed on every axis and throws snowballs while the
 * stored "PX" count lasts. Start hooks the RealMultiplayer throw button to Throw and seeds 10
 * throws on the first run.
 */
using UnityEngine;

public class MoveReal : MonoBehaviour {

    public string moveJoystickName = "Movement";
    public float Speed = 0.1f;
    private Transform myTransform;
    private Rigidbody myRigidbody;
    public GameObject Ball;
    public Transform ThrowSpot;
    [HideInInspector]
    public float force = 100;
    private bool isGrounded;

    // Use this for initialization
    void Start () {

        myTransform = GetComponent<Transform>();
        myRigidbody = GetComponent<Rigidbody>();
        FindObjectOfType<RealMultiplayer>().ThrowBttn.onClick.AddListener (() => {
          Throw ();
        });

        // "TEST" marks the first run: while it reads 0, PX is set to 10 and the marker to 1, so
        // later starts keep the remaining count.
        if (PlayerPrefs.GetInt("TEST") == 0) {
          PlayerPrefs.SetInt ("TEST", 1);
          PlayerPrefs.SetInt ("PX", 10);
        }
    }

    void FixedUpdate () {
      {
          var joystickPosition = UltimateJoystick.GetPosition(moveJoystickName);
          var forwardMove = new Vector3(joystickPosition.x, 0.0f, joystickPosition.y);

          if (joystickPosition != Vector2.zero) {
              var joystickPositionAbs = new Vector2(Mathf.Abs(joystickPosition.x), Mathf.Abs(joystickPosition.y));

              // Every axis and direction uses Speed, so these branches only pick which absolute
              // component scales the move. For example, (−0.6, 0.2) gives (−0.6, 0, 0.2) × Speed ×
              // 0.6.
              if (joystickPositionAbs.y > joystickPositionAbs.x) {
                  if (joystickPosition.y > 0.0f) {
                      forwardMove *= Speed * joystickPositionAbs.y;
                  }
                  else {
                      forwardMove *= Speed * joystickPositionAbs.y;
                  }
              }
              else {
                  forwardMove *= Speed * joystickPositionAbs.x;
              }

              myTransform.Translate(forwardMove);
          }

          PlayerJumpCheck();
      }
    }

    public void Throw () {

      // A throw spends one PX only when at least one remains; at 0 the button does nothing. The
      // count persists between sessions in PlayerPrefs.
      if (PlayerPrefs.GetInt("PX") > 0) {
          GameObject Snowball = Instantiate (Ball, ThrowSpot.position, Quaternion.identity) as GameObject;
          // Velocity is set from force alone, so throw speed does not depend on frame time.
          Snowball.GetComponent<Rigidbody>().velocity = ThrowSpot.forward * force;
          PlayerPrefs.SetInt ("PX", PlayerPrefs.GetInt("PX") - 1);
      }

    }

    private void PlayerJumpCheck() {

        // Grounded means a collider lies within 1.1 units below the transform's origin.
        if (Physics.Raycast(myTransform.position, Vector3.down, 1.1f)){
            if (isGrounded != true) {
                isGrounded = true;
              }
        } else {
            isGrounded = false;
        }
    }

    public void PlayerJump() {

        if (isGrounded) {
            var velocity = new Vector3(0, 5f, 0);
            myRigidbody.velocity = velocity;
        }
    }
}
