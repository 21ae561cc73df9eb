using UnityEngine;

public class Scale_Animation : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Scale runs from 1 to 1.2 and back once every two seconds, giving a pulsing effect.
		float size = 1 + Mathf.PingPong(Time.time * 0.2f, 0.2f);
		transform.localScale = new Vector3 (size, size, 1);
	}
}
