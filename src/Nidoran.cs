using UnityEngine;

/// <summary>
/// Placeholder script. It has no moves and does no work.
/// </summary>
public class Nidoran : MonoBehaviour
{

    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {

    }
}
