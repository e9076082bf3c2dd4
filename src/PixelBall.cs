using UnityEngine;

/// <summary>
/// The ball thrown in a story battle, on the object of PokemonHolder.pixelBallAnim. Before each
/// throw of a Great, Super or Extreme Pixel Ball, Player_Story.ThrowBall sends ChangeBall with the
/// ball's name; ball keeps the name of the ball last thrown.
/// </summary>
public class PixelBall : MonoBehaviour
{
    public string ball;

    void ChangeBall(string type)
    {
        ball = type;
    }
}
