/*
 * Moves a bird left and slightly upward every frame and destroys it past x = -14, while it drops
 * hearts at its own position on a random timer.
 */
using UnityEngine;

public class BirdyController : MonoBehaviour
{

    public GameObject heartPrefab;
    public float spanHeart;
    public float delayHeart;
    void Start()
    {
        spanHeart = UnityEngine.Random.Range(1.0f, 2.6f);
        delayHeart = UnityEngine.Random.Range(0.5f, 2.6f);
        // Only the first heart waits delayHeart. Each later heart waits spanHeart, which is drawn
        // again before each reschedule.
        Invoke("InstaHeart", delayHeart);
    }


    void Update()
    {
        transform.Translate(-0.1f, 0.03f, 0);
        if (transform.position.x < -14f)
        {
            // Destroying the object also cancels the pending InstaHeart Invoke, which stops the
            // heart loop.
            Destroy(this.gameObject);
        }

    }


    void InstaHeart()
    {

        GameObject instance = Instantiate(heartPrefab);
        instance.transform.localPosition = new Vector3(this.transform.localPosition.x, this.transform.localPosition.y, 0);
        spanHeart = UnityEngine.Random.Range(1.0f, 2.6f);
        delayHeart = UnityEngine.Random.Range(0.5f, 2.6f);
        Invoke("InstaHeart", spanHeart);

    }
}
