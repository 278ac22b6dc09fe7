/*
 * Controls one falling star: each frame it drops a fixed step and is destroyed below y = -3.4. On
 * contact with an object tagged Player, the static PlayerController.isExpCombo flag and
 * comboYellow count choose a catch sound, MasterAudio plays it, and the star destroys itself.
 */
using UnityEngine;
using DarkTonic.MasterAudio;//これを追加することで、オーディオを使えるようになる

public class StarController : MonoBehaviour {

    public GameObject earnExp;//エクスペリエンスを得た時に出るもの

    public GameObject GameDirector;
    public GameObject player;
    public float pitchChange = 0f;
    public int pitchCounter = 0;

    // Use this for initialization
    void Start () {
        pitchChange = 1f;//スター取ると１上がる
    }

    // Update is called once per frame
    void Update () {
		
		// The step is per frame: a fall from y = 17 to -3.4 (20.4 units) takes 204 frames, about
		// 3.4 s at 60 fps.
		transform.Translate (0, -0.1f, 0);

        //画面外に出たら破壊する
        if (transform.position.y < -3.4f) {

			Destroy (gameObject);

		}
	}

	void OnTriggerEnter2D (Collider2D col) {

		if(col.gameObject.tag ==  "Player"){

            // While isExpCombo is set, comboYellow maps to the clip: 1 plays _02 and each step up
            // raises the suffix by one, so 8 plays _09, and 9 or more plays _10. Counts below 1
            // match no branch and play nothing.
            if (PlayerController.isExpCombo) //太陽光の効果がONだったら、スターのレート音は上がる
            {

                if (PlayerController.comboYellow == 1)
                {
                    MasterAudio.PlaySound("spice_catchx_02", 1f, 1f);
                }

                if (PlayerController.comboYellow == 2)
                {
                    MasterAudio.PlaySound("spice_catchx_03", 1f, 1f);
                }

                if (PlayerController.comboYellow == 3)
                {
                    MasterAudio.PlaySound("spice_catchx_04", 1f, 1f);
                }

                if (PlayerController.comboYellow == 4)
                {
                    MasterAudio.PlaySound("spice_catchx_05", 1f, 1f);
                }

                if (PlayerController.comboYellow == 5)
                {
                    MasterAudio.PlaySound("spice_catchx_06", 1f, 1f); 
                }

                if (PlayerController.comboYellow == 6)
                {
                    MasterAudio.PlaySound("spice_catchx_07", 1f, 1f);
                }

                if (PlayerController.comboYellow == 7)
                {
                    MasterAudio.PlaySound("spice_catchx_08", 1f, 1f);
                }

                if (PlayerController.comboYellow == 8)
                {
                    MasterAudio.PlaySound("spice_catchx_09", 1f, 1f);
                }

                if(PlayerController.comboYellow >= 9)
                {
                    MasterAudio.PlaySound("spice_catchx_10", 1f, 1f);
                }

            }

            // Without the combo, every catch plays the base _01 clip.
            if (!PlayerController.isExpCombo)
            {
                MasterAudio.PlaySound("spice_catchx_01", 1f, 1f);
            }

            Destroy (gameObject);//当たったら破壊

		}

	}

}
