using UnityEngine;

/// <summary>
/// Has no moves and no Grow handler, so a level-up message finds no receiver here.
/// </summary>
public class Weedle : MonoBehaviour
{

    private void Start()
    {



    }

    // Update is called once per frame
    private void Update()
    {

    }
}
