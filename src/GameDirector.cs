/*
 * Copies PlayerController's static state into the UI. Every frame it writes the level, and once
 * isGameOver is true it shows the result panel with the star, heart, lightning and other-item
 * counts. increaseExp and incDecreaseHp refresh the exp text and gauge and the HP gauge only when
 * some other code calls them.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameDirector : MonoBehaviour
{

    public Text textExp;

    //HPゲージ
    public Image hpGauge;

    //経験値ゲージ
    public Image expGauge;

    //レベルテキスト
    public Text levelText;

    //ゴールド数
    public Text goldText;

    //プレイヤー
    public GameObject player;

    public GameObject heartPrefab;


    //GameOverしたら表示するオブジェクト
    public GameObject resulting;

    //GameOverした時のスターの数
    public Text counterStar;

    //GameOverした時のハートの数
    public Text counterHeart;

    public Text counterLightning;

    public Text counterOtherItem;

    // Start is called before the first frame update
    void Awake()
    {

    }
    void Start()
    {
        // Static fields keep their values across scene loads, so the game-over flag is reset here
        // and the result panel starts hidden.
        PlayerController.isGameOver = false;
        resulting.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        levelText.GetComponent<Text>().text = PlayerController._level.ToString();
        if (PlayerController.isGameOver)
        {
            //result画面をON
            resulting.SetActive(true);
            //プレイヤーのスターカウント
            counterStar.GetComponent<Text>().text = "" + PlayerController._StarCount;
            counterHeart.GetComponent<Text>().text = "" + PlayerController._HeartCount;
            counterLightning.GetComponent<Text>().text = "" + PlayerController._LightningCount;
            // The other-item count comes from SpeedUpController, not PlayerController.
            counterOtherItem.GetComponent<Text>().text = "" + SpeedUpController._OtherItemCount;

        }
        else if(!PlayerController.isGameOver)
        {
        }
    }

    public void increaseExp()
    {
        //GetComponent<テキスト>()でテキストが変えられる
        textExp.GetComponent<Text>().text = "Exp: " + PlayerController._earnExp;
        // fillAmount covers 0 to 1, so _percExp is used as a fraction; for example, 0.5 fills half
        // the gauge.
        expGauge.GetComponent<Image>().fillAmount = PlayerController._percExp;
    }


    /// <summary>
    /// _Health goes straight into fillAmount, so it must already be on a 0 to 1 scale for the gauge
    /// to read correctly.
    /// </summary>
    public void incDecreaseHp()
    {
        //HPゲージの増減
        hpGauge.GetComponent<Image>().fillAmount = PlayerController._Health;

    }
}
