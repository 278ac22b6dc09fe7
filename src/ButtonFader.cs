using UnityEngine;
using UnityEngine.UI;

public class ButtonFader : MonoBehaviour
{
    //alpha値を透明へ持って行くための値
    public float alfa = 0.5f;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (alfa >= 0)
        {
            //徐々に透明になる
            GetComponent<Image>().color = new Color(1, 1, 1, alfa);
            alfa -= 0.001f;
        }
        else if (alfa == 0)
        {
            Debug.Log("透明になりました");
        }
    }
}
