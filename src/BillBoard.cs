using UnityEngine;

//カメラに向ける

public class BillBoard : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Copies the main camera's rotation every frame so the object stays turned the same way as
		// the camera.
		this.transform.rotation = Camera.main.transform.rotation;
	}
}
