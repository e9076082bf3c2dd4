using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The bars shown over a creature in battle: health, experience and the experience label. Static
/// is cleared when the creature faints.
/// </summary>
public class HealthBar : MonoBehaviour
{
    public Barscript Bar;
    public Barscript XPBar;
    public Text XPText;
    public bool Static;
}
