// Stand-in for the sample assets' Bloom image effect: a behaviour that can be switched on and off; nothing is drawn.
using UnityEngine;

namespace UnitySampleAssets.ImageEffects
{
    public class Bloom : MonoBehaviour { }
}
