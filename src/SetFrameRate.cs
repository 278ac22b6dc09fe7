using UnityEngine;

//アタッチしたゲームオブジェクトのフレームレートを制御

public class SetFrameRate : MonoBehaviour {

	/** フレームレートの設定値*/
	public int targetFrameRate = 60;

	/// <summary>
    /// ステータス以降設定
    /// </summary>
    [SerializeField]
    public GameObject resulting;

    // Use this for initialization

    /** 起動時の処理*/
    void Awake () {
		//垂直同期はオフにする
		if(0<targetFrameRate){
			//目標フレームレートの設定
			Application.targetFrameRate=targetFrameRate;

			//垂直同期の設定
			QualitySettings.vSyncCount=0;
		}

	}
}
