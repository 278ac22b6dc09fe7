using UnityEngine;
using DarkTonic.MasterAudio;

public class StoneController : MonoBehaviour {

    void Start()
    {
    }

    /// <summary>
    /// Falls at 0.32 units per frame. The 20.4-unit drop takes about 64 frames, roughly
    /// 1.1 s at 60 fps.
    /// </summary>
    void Update()
    {
        //縦軸に移動
        transform.Translate(0, -0.32f, 0);  //1秒かからずに下に位置へ移動(落下)させる


        //画面外にオブジェクトが出たら破壊する
        if (transform.position.y < -3.4f)
        {

            Destroy(gameObject);

        }
    }

    void OnTriggerEnter2D(Collider2D col)
    {

        if (col.gameObject.tag == "Player")
        {

            
            //ふんせきあたった時の音を鳴らす
            MasterAudio.PlaySound("firedamege", 1f, 1f);
            // Removed on contact so the damage sound plays once per stone.
            Destroy(gameObject);

        }

    }
}
