/*
 * Drives one falling blue spice: each frame it moves down a fixed step and is destroyed below y =
 * -3.4. When an object tagged Player touches it, the static PlayerController.isBlueCombo flag and
 * comboBlue count choose a catch sound, MasterAudio plays it, and the spice destroys itself.
 */
using UnityEngine;
using DarkTonic.MasterAudio;//これを追加することで、オーディオを使えるようになる

public class SpiceBlueController : MonoBehaviour {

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
		
		// The step is per frame, not per second: a fall from y = 17 to -3.4 (20.4 units) takes 408
		// frames, about 6.8 s at 60 fps.
		transform.Translate (0, -0.05f, 0);

		//画面外に出たら破壊する
		if (transform.position.y < -3.4f) {

			Destroy (gameObject);

		}
	}

	void OnTriggerEnter2D (Collider2D col) {

		if(col.gameObject.tag ==  "Player"){

            // With the combo on, comboBlue selects the clip: 1 plays _02 and each higher count
            // raises the suffix by one, so 5 plays _06, and 9 or more plays _10. A count below 1
            // matches no branch, so no sound plays.
            if (PlayerController.isBlueCombo) //太陽光の効果がONだったら、スターのレート音は上がる
            {



                if (PlayerController.comboBlue == 1)
                {
                    MasterAudio.PlaySound("spice_catchx_02", 1f, 1f);
                }

                if (PlayerController.comboBlue == 2)
                {
                    MasterAudio.PlaySound("spice_catchx_03", 1f, 1f);
                }

                if (PlayerController.comboBlue == 3)
                {
                    MasterAudio.PlaySound("spice_catchx_04", 1f, 1f);
                }

                if (PlayerController.comboBlue == 4)
                {
                    MasterAudio.PlaySound("spice_catchx_05", 1f, 1f);
                }

                if (PlayerController.comboBlue == 5)
                {
                    MasterAudio.PlaySound("spice_catchx_06", 1f, 1f);
                }

                if (PlayerController.comboBlue == 6)
                {
                    MasterAudio.PlaySound("spice_catchx_07", 1f, 1f);
                }

                if (PlayerController.comboBlue == 7)
                {
                    MasterAudio.PlaySound("spice_catchx_08", 1f, 1f);
                }

                if (PlayerController.comboBlue == 8)
                {
                    MasterAudio.PlaySound("spice_catchx_09", 1f, 1f);
                }

                if (PlayerController.comboBlue >= 9)
                {
                    MasterAudio.PlaySound("spice_catchx_10", 1f, 1f);
                }

            }

            if (!PlayerController.isBlueCombo)
            {
                MasterAudio.PlaySound("spice_catchx_01", 1f, 1f);
            }

            Destroy (gameObject);//当たったら破壊

		}

	}

}
