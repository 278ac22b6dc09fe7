using UnityEngine;

public class FormingKumoController : MonoBehaviour
{

    public GameObject kaminariDevil;
    public GameObject kaminariPrefab;
    public float spanKaminari = 0.4f;




    // Start is called before the first frame update
    void Start()
    {
        InvokeRepeating("Stoppin", 2, spanKaminari);

    }

    // Update is called once per frame
    void Update()
    {
    }

    void Stoppin()
    {
        kaminariDevil.SetActive(true);

        //指定秒間お待ち
        //非活性化、活性化の間を調整
        Invoke("InstaKaminari", 0.8f);
    }
    void InstaKaminari()
    {
        GameObject kaminari = Instantiate(kaminariPrefab);
        kaminari.transform.localPosition = new Vector2(transform.localPosition.x, 7.6f);

        Invoke("TurnOff", 1.4f);

    }
    void TurnOff()
    {
        kaminariDevil.SetActive(false);

    }
}
