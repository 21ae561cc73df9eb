using UnityEngine;

public class Steering_Rotate : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		// Reads STEER_ANGLE every frame and applies it as Z, keeping X and Y.
		float ANGLE =PlayerPrefs.GetFloat("STEER_ANGLE");
		this.transform.eulerAngles = new Vector3 (this.transform.eulerAngles.x, this.transform.eulerAngles.y, ANGLE);
	}
}
