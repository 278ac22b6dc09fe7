using UnityEngine;
using UnityEngine.UI;

public class TextFader : MonoBehaviour
{

    public float alfa = 0.5f;

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // Loses 0.001 per frame. From 0.5 the text is gone after 500 frames, about 8.3 s at 60
        // fps. The object stays active.
        if (alfa >= 0.0f)
        {

            GetComponent<Text>().color = new Color(0.0f, 0.0f, 0.0f, alfa);
            alfa = alfa - 0.001f;

        }
    }
}
