using UnityEngine;
using UnityEngine.UI;

public class GradeFader2nd : MonoBehaviour
{
    public float alfa = 1f;

    // Start is called before the first frame update
    void Start()
    {
        alfa = 1;
        InvokeRepeating("FadeOut", 180f, 1f);
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void FadeOut()
    {
      if(alfa >= 0.001f)
      {
     GetComponent<SpriteRenderer>().color = 
                new Color(1, 1, 1, alfa);
            alfa -= 0.01f;
      }
      else if(alfa <= 0.0009f)
      {
            Destroy(gameObject);
      }
    }
}
