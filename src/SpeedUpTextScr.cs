/*
 * Pushes the popup upward once with a force of 50 at start, then destroys it 0.6 seconds later.
 */
using UnityEngine;
using System.Collections;

public class SpeedUpTextScr : MonoBehaviour {
    // Use this for initialization

    void Start()
    { 
        GetComponent<Rigidbody2D>().AddForce(new Vector3(0, 50, 0));

        StartCoroutine(DestroyObject());
    }

    IEnumerator DestroyObject()
    {
        yield return new WaitForSeconds(0.6f);
        Destroy(this.gameObject);
    }
}
