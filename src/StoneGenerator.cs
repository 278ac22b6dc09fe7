/*
 * From PlayerController._level 15 on, spawns stones at y = 17 and a random x in [-6.26, 6.26];
 * below that level, delta does not grow.
 */
using UnityEngine;

public class StoneGenerator : MonoBehaviour {

    public GameObject FunsekiPrefab;
    float delta = 0f;
    float span = 1f;
    void Start()
    {

    }

    void Update()
    {
        if (PlayerController._level >= 15)
        { 


            // Redrawn every frame, so each spawn comes between 1 and 2 seconds after the last one.
            span = Random.Range(1f, 2f);//単純なスポーンに変更
            delta += Time.deltaTime;

            if (delta > span)
            {//fpsを引っかけるように時間を図っていく
                delta = 0;
                GameObject go = Instantiate(FunsekiPrefab);
                float px = Random.Range(-6.26f, 6.26f);
                go.transform.position = new Vector3(px, 17f, 0);
            }
        }
    }
}
