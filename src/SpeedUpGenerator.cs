using UnityEngine;

public class SpeedUpGenerator : MonoBehaviour {

	public GameObject speedUpPrefab;
	float delta = 0f;
    float span = 5f;
    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        delta += Time.deltaTime;

		// Fires once more than 5 s has built up. Resetting to 0 drops the overshoot, so each gap
		// runs slightly over 5 s.
		if(delta > span){//fpsを引っかけるように時間を図っていく
			delta = 0;
			GameObject go = Instantiate(speedUpPrefab);
			float px = Random.Range(-6.26f,6.26f);
			// Spawned above the screen at y = 17, anywhere in x from -6.26 to 6.26.
			go.transform.position = new Vector3(px,17f,0);
		}
	}
}
