using UnityEngine;

/// <summary>
/// Start and OnMove have empty bodies, so this component does nothing.
/// </summary>
public class Move : MonoBehaviour
{
	// Use this for initialization
	void Start () {
	}
	
    void OnMove() {
    }
}
