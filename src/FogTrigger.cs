/*
 * Switches global fog on with this trigger's colour and density when a Player-tagged collider
 * enters, and off when it leaves.
 */
using UnityEngine;

public class FogTrigger : MonoBehaviour
{
    public Color fogColor;
    public float density;
    void Start()
    {

    }
    private void OnTriggerEnter(Collider c)
    {
        if(c.tag == "Player")
        {
            // Each entry overwrites the global values, so the most recently entered trigger's
            // settings apply.
            RenderSettings.fog = true;
            RenderSettings.fogColor = fogColor;
            RenderSettings.fogDensity = density;
        }
    }

    private void OnTriggerExit(Collider c)
    {
        if (c.tag == "Player")
        {
            RenderSettings.fog = false;
           
        }
    }
}
