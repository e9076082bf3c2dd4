using UnityEngine;

public class Bawl : MonoBehaviour
{
    public AudioClip sound;

    void Start()
    {

    }

    private void OnCollisionEnter(Collision c)
    {
        if (c.transform.tag == "Monster")
        {
            // The offline scene sounds through TestPlayer, the co-op scene through RealMultiplayer.
            (FindObjectOfType<TestPlayer>() != null ? FindObjectOfType<TestPlayer>().sfx : FindObjectOfType<RealMultiplayer>().sfx).PlayOneShot(sound);
            // GetInt returns 0 when PM is unset, so the first capture stores 1.
            PlayerPrefs.SetInt("PM", PlayerPrefs.GetInt("PM") + 1);
            Destroy(c.gameObject);
        }
    }
}
