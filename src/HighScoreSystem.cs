using UnityEngine;
using UnityEngine.UI;

public class HighScoreSystem : MonoBehaviour
{
    //初期値に設定する数値
    public int defaultScore;
    //ハイスコアーを表示する用のテキスト
    public Text goldScoreText;
    //ハイスコアを格納する変数
    public int goldScore = PlayerController.goldScore;

    // Start is called before the first frame update
    void Start()
    {
        //表示されるテキストを数値に変えて、代入する
        goldScoreText.GetComponent<Text>().text = defaultScore.ToString();
    }

    // Update is called once per frame
    void Update()
    {

    }
}
