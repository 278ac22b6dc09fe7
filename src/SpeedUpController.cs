using UnityEngine;
using DarkTonic.MasterAudio;//これを追加することで、オーディオを使えるようになる

/// <summary>
/// Falling speed-up item. A catch bumps the shared _OtherItemCount and sets isSpeedUp. Both are
/// static, so they outlive this object and any scene load.
/// </summary>
public class SpeedUpController : MonoBehaviour {

	public GameObject player;
	public static int _OtherItemCount;

    public static bool isSpeedUp = false;

    //文字
    public GameObject SpeedUpText;


	/// <summary>
	/// 基本的な処理
	/// </summary>
	void Start () {
		
	}

	/// <summary>
	/// 移動処理
	/// </summary>

	void Update () {

		// Moves 0.2 units per frame, not per second, so fall speed follows frame rate: 12 units
		// per second at 60 fps.
		transform.Translate (0, -0.2f, 0);

		//画面外に出たら破壊す
		if (transform.position.y < -9.5f) {

			// This item leaves at y = -9.5, lower than the -3.4 used by stars, spices and stones.
			Destroy (gameObject);

		}
	}

	/// <summary>
	/// 当たり判定
	/// </summary>
	/// <param name="col">Col.</param>

	void OnTriggerEnter2D (Collider2D col) {

		if (col.gameObject.tag ==  "Player") {

			//変数に１加算
			_OtherItemCount += 1;

            //スター取得時に出るプリハブを生成、辞めちゃう生成先はスターの場所↓
            GameObject prefab = Instantiate(SpeedUpText, new Vector3(transform.localPosition.x, 0, 0), transform.rotation);
            //生成したプレハブを取得→文字を変えるよーん
            TextMesh textMesh = prefab.GetComponent<TextMesh>();
            textMesh.text = "SPEED UP!";



            //こんなふうに指定して使う
            MasterAudio.PlaySound("egg", 1f);

            // Only ever set to true here.
            isSpeedUp = true;

            Destroy(gameObject);//当たったら破壊エナジードリンク！
        }
	}
}
