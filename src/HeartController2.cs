/*
 * A heart that waits until the referenced bird reaches x ≥ 1 and then falls 0.1 units per frame.
 * It is destroyed below y = -9.5, or when it touches a Player-tagged collider, which also plays
 * "revpf".
 */
using UnityEngine;

public class HeartController2 : MonoBehaviour
{
    public GameObject birdPrefab;

    void Start()
    {

    }

    void Update()
    {
        //鳥が所定の位置まで来たら落下させる
        if(birdPrefab.transform.position.x >= 1)
        {

        // The fall is a fixed step per frame, so its speed follows the frame rate.
        transform.Translate(0, -0.1f, 0);
        }

        //画面外に行ったらオブジェクトを消す
        if (transform.position.y < -9.5f)
        {
            Destroy(gameObject);
        }
    }
    void OnTriggerEnter2D(Collider2D collider)
    {
        if (collider.gameObject.tag == "Player")
        {
            //鳥の叫びをファンファーレにもどす
            DarkTonic.MasterAudio.MasterAudio.PlaySound("revpf");
            Destroy(gameObject);
        }
    }
}
