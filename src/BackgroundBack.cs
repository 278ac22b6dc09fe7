/*
 * Gives the rear layer the same parallax as Background with a smaller range, and turns on Fire
 * when the level is 14.
 */
using UnityEngine;

public class BackgroundBack : MonoBehaviour
{

    public Transform player;
    public Vector2 m_limit;
    public GameObject Fire;

    void Update()
    {
        // Fire is only ever switched on here, so it stays active once it has been turned on.
        if (PlayerController._level == 14)
        {
            Fire.SetActive(true);

        }
        var player_pos = player.localPosition;
        var playerRangeX = 6f;
        var rate = 1 - Mathf.InverseLerp(-playerRangeX, playerRangeX, player_pos.x);
        // rate/2.4 lies between 0 and about 0.42, so x only moves from -m_limit.x/2.4 to about
        // -0.07·m_limit.x.
        var x = Mathf.Lerp(-m_limit.x / 2.4f, m_limit.x / 2.4f, rate / 2.4f);

        transform.localPosition = new Vector3(x, -1.5f, 0);

    }
}
