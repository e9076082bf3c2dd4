/*
 * Moves a player body in its local space from a virtual joystick and manages walk, run, jump and
 * fly modes plus their on-screen buttons. Start wires the run button, and wires the jump button to
 * Fly or PlayerJump depending on Observer.Flyer. FixedUpdate reads the joystick, sets the
 * Idle/Walk/Fly animator flags, translates the body, refreshes the grounded test and applies the
 * elevate velocity while held. Run and Fly both overwrite the same three speed fields, so
 * whichever toggle ran last sets the speed.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Rigidbody))]

public class Controller : MonoBehaviour {

    public string moveJoystickName = "Movement";
    public float forwardSpeed = 0.1f;
    public float backwardSpeed = 0.1f;
    public float sidestepSpeed = 0.1f;
    private UI ui;
    private Observer observer;
    private NetworkPlayer networkPlayer;
    private Transform myTransform;
    private Rigidbody myRigidbody;
    public float flySpeed;
    public float normSpeed;
    public float elevateSpeed;
    private bool isGrounded;
    [HideInInspector]
    public bool running;
    [HideInInspector]
    public bool flying;

    public Animator anim;

    void Start() {

        myTransform = GetComponent<Transform>();
        myRigidbody = GetComponent<Rigidbody>();
        observer = GetComponent<Observer>();
        ui = FindObjectOfType<UI>();
    networkPlayer = GetComponent<NetworkPlayer>();

    ui.ElevateBttn.gameObject.SetActive (false);

        ui.RunBttn.onClick.AddListener (() => {
          Run ();
        });

        // Flyers get the wings sprite and no jump listener, so this button never calls PlayerJump
        // for them.
        if (observer.Flyer) {
          ui.JumpBttn.onClick.AddListener (() => {
            Fly ();
          });
          ui.JumpBttn.image.sprite = ui.Wings;
        } else {
          ui.JumpBttn.onClick.AddListener (() => {
            PlayerJump ();
          });
        }
          running = false;

        if (anim == null ) {

          print ("no anim");
        }
        }



    void FixedUpdate() {
        {

          var joystickPosition = UltimateJoystick.GetPosition(moveJoystickName);
          var forwardMove = new Vector3(joystickPosition.x, 0.0f, joystickPosition.y);

          if (joystickPosition != Vector2.zero) {
            var joystickPositionAbs = new Vector2(Mathf.Abs(joystickPosition.x), Mathf.Abs (joystickPosition.y));

            if (flying) {
              anim.SetBool ("Idle", false);
              anim.SetBool ("Walk", false);
              anim.SetBool ("Fly", true);
            } else {
              anim.SetBool ("Idle", false);
              anim.SetBool ("Walk", true);
              anim.SetBool ("Fly", false);
            }

            // The dominant axis picks the speed. For joystick (0.3, 0.8) the move is (0.3, 0, 0.8)
            // × forwardSpeed × 0.8, which at 0.1 gives (0.024, 0, 0.064) units per physics step.
            if(joystickPositionAbs.y > joystickPositionAbs.x) {
              if (joystickPosition.y > 0.0f) {
                forwardMove *= forwardSpeed * joystickPositionAbs.y;
                } else {
                forwardMove *= backwardSpeed * joystickPositionAbs.y;
                  }
                } else {
                  forwardMove *= sidestepSpeed * joystickPositionAbs.x;
              }

              myTransform.Translate (forwardMove);

              } else if (flying) {

              anim.SetBool ("Idle", false);
              anim.SetBool ("Walk", false);
              anim.SetBool ("Fly", true);
              } else {

              anim.SetBool ("Idle", true);
              anim.SetBool ("Walk", false);
              anim.SetBool ("Fly", false);
          }


            PlayerJumpCheck();

            // Assigning velocity replaces it whole, so while elevate is held the horizontal
            // velocity is zeroed and the body rises at elevateSpeed.
            if(ui.held == true) {
                var eve = new Vector3(0f, elevateSpeed, 0f);
                myRigidbody.velocity = eve;
            }
        }
      }

    public void Run () {

        // Running switches all three speeds between 0.2 and 0.11 and tints the button cyan while
        // on; this also overwrites any flight speed set by Fly.
        running = !running;
        if(running) {
            forwardSpeed = 0.2f;
            backwardSpeed = 0.2f;
            sidestepSpeed = 0.2f;
            ui.RunBttn.GetComponentInChildren<Image>().color = new Color32(70, 255, 255, 255);
        } else {
            forwardSpeed = 0.11f;
            backwardSpeed = 0.11f;
            sidestepSpeed = 0.11f;
            ui.RunBttn.GetComponentInChildren<Image>().color = new Color32(255, 255, 255, 255);
        }
    }

    public void Fly () {

    flying = !flying;
        if(flying) {
            forwardSpeed = flySpeed;
            backwardSpeed = flySpeed;
            sidestepSpeed = flySpeed;
            ui.JumpBttn.GetComponentInChildren<Image>().color = new Color32(70, 255, 255, 255);
            ui.ElevateBttn.gameObject.SetActive (true);

            // Only the three object names listed here keep button One while flying, plus Two or
            // Three by networkPlayer.quantities; every other object hides all four.
            if (transform.name == "Zapdos" || transform.name == "Moltres" || transform.name == "Articuno") {

              ui.OneBttn.gameObject.SetActive (true);
            if (networkPlayer.quantities == NetworkPlayer.Taunts.Two) { ui.TwoButtn.gameObject.SetActive (true); }
            if (networkPlayer.quantities == NetworkPlayer.Taunts.Three) { ui.ThreeButtn.gameObject.SetActive (true); }
          } else {
          ui.OneBttn.gameObject.SetActive (false);
          ui.TwoButtn.gameObject.SetActive (false);
          ui.ThreeButtn.gameObject.SetActive (false);
          ui.FourBttn.gameObject.SetActive (false);
        }


        } else {
          forwardSpeed = normSpeed;
          backwardSpeed = normSpeed;
          sidestepSpeed = normSpeed;
          ui.JumpBttn.GetComponentInChildren<Image>().color = new Color32(255, 255, 255, 255);
          ui.ElevateBttn.gameObject.SetActive (false);
          // Landing restores normSpeed and shows One. Each following check shows one extra button
          // only on an exact match with quantities.
          ui.OneBttn.gameObject.SetActive (true);
          if (networkPlayer.quantities == NetworkPlayer.Taunts.Two) { ui.TwoButtn.gameObject.SetActive (true); }
          if (networkPlayer.quantities == NetworkPlayer.Taunts.Three) { ui.ThreeButtn.gameObject.SetActive (true); }
          if (networkPlayer.quantities == NetworkPlayer.Taunts.Four) { ui.FourBttn.gameObject.SetActive (true); }
    }
}

    private void PlayerJumpCheck() {

    // Grounded means a collider lies within 1.1 units straight below the transform's origin; it is
    // refreshed every physics step for PlayerJump.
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
            // The jump replaces the whole velocity with (0, 5, 0), so any horizontal rigidbody
            // velocity is dropped at takeoff.
            var velocity = new Vector3(0, 5f, 0);
            myRigidbody.velocity = velocity;
        }
    }
}
