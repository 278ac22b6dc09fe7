/*
 * Slides the background sideways against the player's x position to give a parallax effect.
 */
using UnityEngine;

public class Background : MonoBehaviour
{

    public Transform player;
    public Vector2 m_limit;

    void Update()
    {
        var player_pos = player.localPosition;
        var playerRangeX = 6f;
        var rate = 1 - Mathf.InverseLerp(-playerRangeX, playerRangeX, player_pos.x);
        // Player x at -6 or lower gives x = 0, and player x at 6 or higher gives x = -m_limit.x/2.
        var x = Mathf.Lerp(-m_limit.x / 2, m_limit.x / 2, rate / 2);

        transform.localPosition = new Vector3(x, -2.6f, 0);
  

    }
}
