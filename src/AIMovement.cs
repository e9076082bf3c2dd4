/*
 * Makes an object wander at random. One coroutine chain flips the move flag every 3 to 6 seconds
 * and sets Walk or Idle. A second chain picks a new heading every few seconds and slerps toward
 * it. FixedUpdate steps forward while moving and turns at once when a raycast finds something
 * within two units. Moveable limits this: No never translates, YOnly pins the height taken at
 * Start, and ForwardOnly skips both chains and slides along the local back axis. A shared turn
 * counter lets a newer turn cancel an older slerp.
 */
using System.Collections;
using UnityEngine;

public class AIMovement : MonoBehaviour
{
    Animator anim;
    Transform P;
    Vector3 vec;
    Vector3 myFwd;
    public float speed;

    [HideInInspector]
    public bool move;

    public enum T
    {
        Yes,
        No,
        YOnly,
        ForwardOnly
    }

    [HideInInspector]
    public float timer = 100f;

    public T Moveable;

    private float spotY;

    /// <summary>
    /// Each new turn increments this, and a ChangeRotation loop stops as soon as it no longer
    /// matches the id it captured.
    /// </summary>
    private int turnId;

    // Use this for initialization
    void Start()
    {
        if (Moveable == T.No)
        {
            vec = transform.position;
        }
        else if (Moveable == T.YOnly)
        {
            spotY = transform.position.y;
        }
        myFwd = Vector3.back;
        AnimChecker();

    }

    /// <summary>
    /// Looks for an Animator on this object, then on its children, and adds one as a last resort so
    /// Move always has something to call SetBool on.
    /// </summary>
    void AnimChecker()
    {
        if (anim == null)
        {
            anim = GetComponent<Animator>();
            if (anim == null)
            {
                anim = GetComponentInChildren<Animator>();
                if (anim == null)
                {
                    anim = gameObject.AddComponent<Animator>();
                }
            }
        }
    }

    /// <summary>
    /// Starts the heading chain after a 3 second delay and the walk/idle chain at once; ForwardOnly
    /// objects get neither.
    /// </summary>
    private void OnEnable()
    {
        if (Moveable != T.ForwardOnly)
        {
            StartCoroutine(RandomMovement(3));
            Move();
        }
    }

    void Move()
    {
        // OnEnable runs before Start, so on the first call anim may still be unset.
        if (anim == null)
        {
            AnimChecker();
        }

        // Integer Random.Range excludes the upper bound, so each phase lasts 3 to 6 seconds.
        int time = Random.Range(3, 7);
        // Each call flips the flag and schedules the next call through X, so walking and idling
        // keep alternating while the object is enabled.
        move = !move;
        StartCoroutine(X(time));
        if (move)
        {
            anim.SetBool("Walk", true);
            anim.SetBool("Idle", false);
        }
        else
        {
            anim.SetBool("Walk", false);
            anim.SetBool("Idle", true);
        }
    }

    IEnumerator X(int s)
    {
        yield return new WaitForSeconds(s);
        Move();
    }

    IEnumerator RandomMovement(int t)
    {
        yield return new WaitForSeconds(t);
        MoveRandomly();
    }

    void MoveRandomly()
    {
        float X;
        // Six equally likely picks: four absolute headings (90, -90, 0, 180 degrees about world
        // up) or 45 degrees to either side of the current yaw.
        int theAngle = Random.Range(0, 6);
        // The next pick follows after 3 or 4 seconds.
        int times = Random.Range(3, 5);

        if (theAngle == 0)
        {
            StartCoroutine(ChangeRotation(90));
        }
        else if (theAngle == 1)
        {
            StartCoroutine(ChangeRotation(-90));
        }
        else if (theAngle == 2)
        {
            StartCoroutine(ChangeRotation(0));
        }
        else if (theAngle == 3)
        {
            StartCoroutine(ChangeRotation(180));
        }
        else if (theAngle == 4)
        {
            X = transform.eulerAngles.y + 45;
            StartCoroutine(ChangeRotation(X));
        }
        else if (theAngle == 5)
        {
            X = transform.eulerAngles.y - 45;
            StartCoroutine(ChangeRotation(X));
        }
        StartCoroutine(RandomMovement(times));
    }

    IEnumerator ChangeRotation(float goalRotation)
    {
        // Taking a fresh id makes any earlier ChangeRotation loop exit on its next frame.
        int id = ++turnId;
        Quaternion rotation = Quaternion.AngleAxis(goalRotation, Vector3.up);
        while (id == turnId && transform.rotation != rotation)
        {
            // The factor is tiny per frame: at 60 fps it is about 0.7 × 0.0167 ≈ 0.012, so each
            // frame covers roughly 1.2% of the remaining angle.
            transform.rotation = Quaternion.Slerp(transform.rotation, rotation, 0.7f * Time.deltaTime);
            yield return null;
        }
    }

    void FixedUpdate()
    {
        if (move && Moveable != T.No)
        {
            RaycastHit hit;
            Vector3 fwd = transform.forward;
            // An obstacle within 2 units ahead causes an instant turn before this step's
            // translation.
            if (Physics.Raycast(transform.position, fwd, out hit, 2.0f))
            {
                TurnAround();
            }
            transform.Translate(Vector3.forward * speed * Time.deltaTime);
        }
        if (Moveable == T.YOnly)
        {
            // Applied on every physics step, undoing any vertical drift from translation.
            transform.position = new Vector3(transform.position.x, spotY, transform.position.z);
        }
        if (Moveable == T.ForwardOnly)
        {
            // myFwd is Vector3.back in local space, so these objects move along their own back
            // direction.
            transform.Translate(myFwd * speed * Time.deltaTime);
        }
    }

    void TurnAround()
    {
        float X = 0.0f;
        // Bumping the counter ends any heading slerp in progress, so it does not keep rotating
        // after this instant turn.
        turnId++;
        // Three outcomes: reverse, or a quarter turn either way; e.g. yaw 30 becomes -150, -60 or
        // 120.
        int theAngle = Random.Range(0, 3);
        switch (theAngle)
        {
            case 0:
                X = transform.eulerAngles.y - 180;
                break;
            case 1:
                X = transform.eulerAngles.y - 90;
                break;
            case 2:
                X = transform.eulerAngles.y + 90;
                break;
        }
        transform.rotation = Quaternion.Euler(transform.eulerAngles.x, X, transform.eulerAngles.z);
    }
}
