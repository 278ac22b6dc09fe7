using UnityEngine;

public class CurryFxController : MonoBehaviour
{
    public static bool isCurrySpawn = false;

    // Start is called before the first frame update
    void Start()
    {
        DarkTonic.MasterAudio.MasterAudio.PlaySound("curry_kansei", 1, 1);
    }

    // Update is called once per frame
    void Update()
    {
      

    }

}
