/*
 * Shows a duck on a repeating timer: each appearance spawns an egg 0.8 seconds later and hides the
 * duck 1.1 seconds after the egg.
 */
using UnityEngine;
using DarkTonic.MasterAudio;

public class AhiruController : MonoBehaviour
{

    public GameObject ahiruChan;
    public GameObject tamagoPrefab;
    public float spanAhiru = 15.1f;
    void Start()
    {
        Invoke("Stoppin", 5.0f);
    }

    void Update()
    {

    }

    void Stoppin()
    {
        ahiruChan.SetActive (true);
        // The next duck comes after spanAhiru, which each egg sets anew.
        Invoke("Stoppin", spanAhiru);
        Invoke("InstaAhiru", 0.8f);

    }

    void InstaAhiru()
    {
        
        GameObject instance = Instantiate(tamagoPrefab);
        instance.transform.localPosition = new Vector3(this.transform.localPosition.x, 7.6f, 0);
        // The Stoppin call already scheduled keeps its delay, so only the one after it uses this
        // value. With spanAhiru at 15.1, the second duck comes at 20.1 seconds, and later ducks
        // come 4 to 8 seconds apart.
        spanAhiru = UnityEngine.Random.Range(4.0f, 8.0f);
 
        Invoke("TurnOff", 1.1f);
        MasterAudio.PlaySound("eggspawn");
    }

    void TurnOff()
    {
        ahiruChan.SetActive (false);
    }

}
