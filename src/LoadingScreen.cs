using UnityEngine;
using System.Collections;

/// <summary>
/// Loading panel. Callers turn the object on and then set sceneName in the same frame, so the
/// scene is loaded one frame after the panel becomes active.
/// </summary>
public class LoadingScreen : MonoBehaviour
{
    public string sceneName;

    void OnEnable()
    {
        StartCoroutine(LoadNext());
    }

    IEnumerator LoadNext()
    {
        yield return null;
        Loader.Load(sceneName);
    }
}
