using UnityEngine;
using UnityEngine.UI;


public class InfoPannelController : MonoBehaviour
{
    public Button ReviewButton;
    public GameObject InfoWindow;
    public bool isPause = false;


    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }


    public void Cansel()
    {
        InfoWindow.SetActive(false);
    }
}
