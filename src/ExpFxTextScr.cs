using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ExpFxTextScr : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        //移動させる力1
        GetComponent<Rigidbody2D>().AddForce(new Vector3(0, 100, 0));

        StartCoroutine(DestroyObject());

    }

    private IEnumerator DestroyObject()
    {
        //指定時間だけ待つ
        yield return new WaitForSeconds(0.6f);
        //オブジェクトを削除
        Destroy(gameObject);
    }
}
