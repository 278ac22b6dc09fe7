using UnityEngine;

public class FadeInScript : MonoBehaviour
{
    //フェードインさせる時間
    [SerializeField]
    private float fadeInTime;
    // Start is called before the first frame update
    void Start()
    {
        //10段階に分けて処理を変化させる
        fadeInTime = 1f * fadeInTime / 10;

        //FadeIn()をコール
        StartCoroutine("FadeIn");
    }

    //フェードイン関数
    private System.Collections.IEnumerator FadeIn()
    {
        //1から0まで変える
        for (float i = 1; i >= 0; i -= 0.1f)
        {
            //GetComponentでコンポーネント取得
            //RGB値と、アルファ値の i で色を変更
            GetComponent<SpriteRenderer>().color = new Color(0.0f, 0.0f, 0.0f, i);

            //WaitForSecondsはfadeInTimeで指定した秒数待つ
            yield return new WaitForSeconds(fadeInTime);

            //貼られているゲームオブジェクトを見えなくする
            GetComponent<SpriteRenderer>().color = new Color(0, 0, 0, 0);

        }
    }


}
