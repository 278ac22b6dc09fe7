using UnityEngine;

public class StarGenerator : MonoBehaviour {

	public GameObject starPrefab;
	float delta = 0f;
	float span = 1f;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// Rerolled every frame, so a spawn happens on the first frame delta beats that frame's
		// roll. Gaps bunch toward 1.5 s.
		span = Random.Range (1.5f,4f);//単純なスポーンを不規則に

		delta += Time.deltaTime;

		if(delta > span){//fpsを引っかけるように時間を図っていくS
			delta = 0;
			GameObject go = Instantiate(starPrefab);
			float px = Random.Range(-6.26f,6.26f);
			// Spawned above the screen at y = 17.
			go.transform.position = new Vector3(px,17f,0);

			
		}
	}
}
