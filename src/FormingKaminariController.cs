using UnityEngine;

public class FormingKaminariController : MonoBehaviour
{
    public GameObject GameDirector;
    public GameObject player;
    public float attenuation;


    private Vector2 velocity;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        transform.Translate(0, -0.5f, 0);
        //画面外に行ったらオブジェクトを消す
        if (transform.position.y < -9.5)
        {
            Destroy(gameObject);
        }
    }

    void OnTriggerEnter2D(Collider2D collider)
    {
        if (collider.gameObject.tag == "Player")
        {
            DarkTonic.MasterAudio.MasterAudio.PlaySound("Noise2");
            Destroy(this.gameObject);
        }
    }

}
