using UnityEngine;

public class KaminariController : MonoBehaviour
{
    public GameObject GameDirector;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        //0.3f:上から降りてくる雷の横揺れの上限値を設定
        float kaminariMove = Random.Range(-0.3f, 0.3f);

        //雷を落下させる
        transform.Translate(-kaminariMove, -0.4f, 0);

        //画面外に行ったらオブジェクトを消す
        if (transform.position.y < -9.5)
        {
            Destroy(gameObject);
        }
    }

    void OnTriggerEnter2D(Collider2D collider)
    {

        //プレイヤーの判定
        if (collider.gameObject.tag == "Player")
        {
            DarkTonic.MasterAudio.MasterAudio.PlaySound("Noise2");
            Destroy(this.gameObject);
        }

    }
}
