using UnityEngine;
using DarkTonic.MasterAudio;//これを追加することで、オーディオを使えるようになる

public class Titling : MonoBehaviour {
    void Start()
    {
        // OPイベント突入時に、BGMスタート
        {
            // Played once when the opening event starts. The name must match a Master Audio sound
            // group.
            DarkTonic.MasterAudio.MasterAudio.PlaySound("OPeventBGM", 1f);
        }
    }

        // Update is called once per frame
        void Update()
    {

    }
}
