using UnityEngine;

public class HeartController : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        //落下させる
        transform.Translate(0, -0.1f, 0);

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
            //GetItem（SE）
            DarkTonic.MasterAudio.MasterAudio.PlaySound("heart3");
            Destroy(this.gameObject);
        }
    }
}
