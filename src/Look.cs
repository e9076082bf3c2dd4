using UnityEngine;

/// <summary>
/// Turns its object toward the player, around the upright axis only, while enabled.
/// </summary>
public class Look : MonoBehaviour
{
    Transform player;

    void OnEnable()
    {
        GameObject p = GameObject.FindWithTag("Player");
        if (p != null)
            player = p.transform;
    }

    void Update()
    {
        if (player == null)
            return;
        transform.LookAt(new Vector3(player.position.x, transform.position.y, player.position.z));
    }
}
