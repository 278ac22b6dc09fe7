using UnityEngine;

//ゲーム開始時に出てくるテキストのスクリプト

public class StartingText : MonoBehaviour {

	public TextMesh text;

    public float alfa = 1f;

    // Use this for initialization
    void Start()
    {
        this.gameObject.SetActive (true);//ゲーム開始時に表示する

    }

	// Update is called once per frame
	void Update () {

        // The colour is set before alpha drops, so the last shown alpha is about 0.01.
        GetComponent<TextMesh> ().color = new Color(0.0f, 0.0f, 0.0f, alfa);
        // Loses 0.01 per frame. Starting from 1, the text hides after about 100 frames, roughly
        // 1.7 s at 60 fps.
        alfa = alfa - 0.01f;
        // The 0.009 margin absorbs float rounding from the repeated subtraction.
        if (alfa <= 0.009f)//テキストがフェードアウトしたらオブジェクトを消す
        {
            this.gameObject.SetActive (false);
        }
    }
}
