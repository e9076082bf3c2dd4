using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The battle panel's two health bar images, the player's and the enemy's, hidden by Player after a
/// battle.
/// </summary>
public class BattlePanel : MonoBehaviour
{
    public Image bar, enemybar;
}
