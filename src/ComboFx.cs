using System.Collections;
using System.Collections.Generic;
using UnityEngine;


public class ComboFx : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine(DestroyObject());
    }

    private IEnumerator DestroyObject()
    {
        //指定時間だけ待つ
        yield return new WaitForSeconds(1.8f);
        //オブジェクトを削除
        Destroy(gameObject);
    }
}
