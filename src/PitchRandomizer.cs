/*
 * Each time it is enabled, gives its AudioSource a random pitch in 0.5–1.5 and a random volume in
 * 0.25–0.4.
 */
using System;
using UnityEngine;

public class PitchRandomizer : MonoBehaviour
{
    AudioSource source;

    void Awake()
    {
        source = GetComponent<AudioSource>();
    }

    private void OnEnable()
    {
        source.pitch = UnityEngine.Random.Range(.5f, 1.5f);
        source.volume = UnityEngine.Random.Range(.25f, .4f);
    }
}
