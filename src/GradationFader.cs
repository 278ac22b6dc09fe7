using UnityEngine;
using UnityEngine.UI;
public class GradationFader : MonoBehaviour
{
  //グラデーション画像のアルファ値
  public float alfa = 1f;

    // Start is called before the first frame update
    void Start()
    {
        alfa = 1;
    }

    // Update is called once per frame
    void Update()
    {
      if(alfa >= 0.0001f)
      {
     GetComponent<SpriteRenderer>().color = 
                new Color(1, 1, 1, alfa);
            alfa -= 0.0001f;
      }
      else if(alfa <= 0.00009f)
      {
            Destroy(gameObject);
      }
    }
}
