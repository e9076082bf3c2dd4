using UnityEngine;

/// <summary>
/// The player's walking controller: while enabled and canWalk, the movement joystick moves the
/// object along its own axes. Stop halts the walk until canWalk is set again.
/// </summary>
public class FirstPersonController : MonoBehaviour
{
    public string moveJoystickName = "Movement";
    public float speed = 4f;
    public bool canWalk = true;
    public Animator anim;

    void Update()
    {
        if (!canWalk)
            return;
        Vector2 move = UltimateJoystick.GetPosition(moveJoystickName);
        transform.Translate(new Vector3(move.x, 0f, move.y) * speed * Time.deltaTime);
    }

    public void Stop()
    {
        canWalk = false;
    }
}
