/*
 * Fades this object's Image to fully transparent over one second whenever enabled.
 */
using UnityEngine;
using UnityEngine.UI;

public class Fade : MonoBehaviour
{
    private Image i;
    void OnEnable()
    {
        i = GetComponent<Image>();
        i.CrossFadeAlpha(0f, 1f, false);
    }
}
