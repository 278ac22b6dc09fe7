/*
 * Spawns a bird every spanHeartBird seconds, 60 by default. The span is static, so all instances
 * share it. Each bird is placed at (8.46, 2.02) and the "birdie" sound plays.
 */
using UnityEngine;

public class HeartBirdGenerator : MonoBehaviour
{
    //鳥の生成頻度
    public static float spanHeartBird = 60f;

    //鳥プレハブを
    public GameObject BirdPrefab;

    //前回鳥を生成した更新からの経過時間
    float delta = 0;

    void Start()
    {
    
    }

    /// <summary>
    /// delta is reset to 0 rather than reduced by the span, so any time past the threshold is
    /// dropped.
    /// </summary>
    void Update()
    {


        //前回Updateを生成してからの経過時間
        delta += Time.deltaTime;

        //xxx秒おきに処理
        if (delta > spanHeartBird)
        {
            //時間計測のリセット
            delta = 0;
            //鳥を生成
            GameObject go = Instantiate(BirdPrefab);
            go.transform.position = new Vector3(8.46f, 2.02f, 0);

            //チュンチュンさせる
            DarkTonic.MasterAudio.MasterAudio.PlaySound("birdie");
        }





    }
}
