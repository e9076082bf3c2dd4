// Stand-in for Ultimate Joystick: an on-screen stick whose position the host sets as two engine axes.
// Convention: GetPosition(name) is (axis name + "X", axis name + "Y"), e.g. the scripts' "Movement" stick reads the
// axes "MovementX" and "MovementY" (Engine.Current.SetAxis("MovementY", 1) pushes it forward); unset axes read 0.
using UnityEngine;

public class UltimateJoystick : MonoBehaviour
{
    public RectTransform joystickBase;
    public RectTransform joystick;

    /// <summary>Puts the stick's handle back in the middle; the host's axes are left as they are.</summary>
    public void ResetJoystick()
    {
        if (joystick != null) joystick.anchoredPosition = Vector2.zero;
    }

    public static Vector2 GetPosition(string joystickName) =>
        new Vector2(Input.GetAxis(joystickName + "X"), Input.GetAxis(joystickName + "Y"));
}
