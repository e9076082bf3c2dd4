using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A health or experience bar: the content image is filled by Value / MaxValue. Stat sets MaxValue
/// before Value, but either order leaves the fill right.
/// </summary>
public class Barscript : MonoBehaviour
{
    public Image content;

    private float maxValue, value;

    public float MaxValue
    {
        get { return maxValue; }
        set { maxValue = value; Fill(); }
    }

    public float Value
    {
        get { return value; }
        set { this.value = value; Fill(); }
    }

    void Fill()
    {
        if (content != null)
            content.fillAmount = maxValue > 0 ? Mathf.Clamp(value / maxValue, 0f, 1f) : 0f;
    }
}
