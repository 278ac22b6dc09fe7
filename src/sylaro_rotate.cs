using UnityEngine;

public class sylaro_rotate : MonoBehaviour {

	public float rotate_x = 0.0f; 
	public float rotate_y = 0.0f; 
	public float rotate_z = 0.0f; 



	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		// Rates are degrees per second. Scaling by deltaTime keeps the turn speed independent of
		// frame rate.
		transform.Rotate (rotate_x* Time.deltaTime, rotate_y* Time.deltaTime ,rotate_z * Time.deltaTime );

	}
}
