/*
 * A checkpoint counts itself once when the CAR_BODY collider enters it: it destroys itself, plays
 * a sound and advances CheckPoint_Sequence.CollectPoint.
 */
using UnityEngine;

public class CheckPoint_Collect : MonoBehaviour {

	bool Onetime = true;
	// Use this for initialization
	void Start () {
		Onetime = true;
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnTriggerEnter(Collider other){

		if (Onetime == true) {
			if (other.gameObject.CompareTag ("CAR_BODY")) {
				Destroy (gameObject);
				// Destroy is deferred to the end of the frame, so the flag stops a second collider
				// in the same step from counting twice.
				Onetime = false;
				GameObject pointCollect = GameObject.Find ("SOUND");
				if (pointCollect) {
					pointCollect.GetComponent<Sound_Manager> ().PointCollect_Sound ();
				}

				CheckPoint_Sequence.CollectPoint++;

			}
		}
	}
}
