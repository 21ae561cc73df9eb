using UnityEngine;

public class Rotation_Obj : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// 0.2 degrees about Y each frame; at 60 fps that is 12 degrees per second.
		this.transform.Rotate (0, 0.2f, 0);

	}
}
