using UnityEngine;
using DarkTonic.MasterAudio;//これを追加することで、オーディオを使えるようになる

public class TitleTop : MonoBehaviour
{


	// Use this for initialization
	void Start ()
    {
        // Played once at start. The name must match a Master Audio sound group.
        MasterAudio.PlaySound("TitleBGM", 1f);
    }

	// Update is called once per frame
	void Update () {
	
	}
}
