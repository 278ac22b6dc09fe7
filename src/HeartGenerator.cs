/*
 * Spawns a heart every spanHeart seconds, 8 by default and static. Each heart gets a random x in
 * [-6.26, 6.26] at y = 17.
 */
using UnityEngine;

public class HeartGenerator : MonoBehaviour
{
    //Heartの生成頻度
    public static float spanHeart = 8f;

    public GameObject heartPrefab;

    //前回Heart生成した更新からの経過時間
    float delta = 0;

    void Start()
    {

    }

    void Update()
    {
        // delta builds up frame time. At 60 fps it passes 8 after about 480 frames, and then
        // resets to 0.
        delta += Time.deltaTime;

        //spanHeart秒おきに処理
        if (delta > spanHeart)
        {
            //時間計測のリセット
            delta = 0;
            //ハートを生成
            GameObject go = Instantiate(heartPrefab);
            //生成されたゲームオブジェクトにランダムでポジションを設定、
            float px = Random.Range(-6.26f, 6.26f);
            go.transform.position = new Vector3(px, 17, 0);
        }
    }
}
