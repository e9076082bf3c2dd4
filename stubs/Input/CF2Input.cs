// Stand-in for Control Freak 2's CF2Input: the same axes, buttons and keys as the engine's Input, which the host sets.
using UnityEngine;

namespace ControlFreak2
{
    public static class CF2Input
    {
        public static float GetAxis(string axisName) => Input.GetAxis(axisName);
        public static bool GetButtonDown(string buttonName) => Input.GetButtonDown(buttonName);
        public static bool GetKeyDown(KeyCode key) => Input.GetKeyDown(key);
    }
}
