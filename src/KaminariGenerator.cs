/*
 * Spawns a lightning prefab every spanKaminari seconds, 5 by default. The span is static, so all
 * instances share it. Each bolt gets a random x in [-6.26, 6.26] at y = 17.
 */
using UnityEngine;

public class KaminariGenerator : MonoBehaviour
{
    //雷の生成頻度
    public static float spanKaminari = 5f;

    //雷プレハブを
    public GameObject kaminariPrefab;

    //前回雷を生成した更新からの経過時間
    float delta = 0;

    void Start()
    {

    }

    /// <summary>
    /// At 60 fps, delta grows about 0.0167 per frame and passes 5 after roughly 300 frames, when it
    /// resets to 0.
    /// </summary>
    void Update()
    {

        //前回Updateを生成してからの経過時間
        delta += Time.deltaTime;

        //xxx秒おきに処理
        if (delta > spanKaminari)
        {
            //時間計測のリセット
            delta = 0;
            //雷を生成
            GameObject go = Instantiate(kaminariPrefab);
            //生成されたゲームオブジェクトにランダムでポジションを設定、
            //float型指定 //左右にランダムのポジションを設定
            float px = Random.Range(-6.26f, 6.26f);
            //float型指定
            go.transform.position = new Vector3(px, 17, 0);
        }
    }
}
