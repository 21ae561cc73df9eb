/*
 * Counts the level as complete once all four wheel tags have entered this trigger, in any order
 * and at any times.
 */
using UnityEngine;

public class LVL_Complete_CHK : MonoBehaviour {

	bool FL = false;
	bool FR = false;
	bool RL = false;
	bool RR = false;
	// Use this for initialization
	void Start () {
		FL = false;
		FR = false;
		RL = false;
		RR = false;
	}
	
	// Update is called once per frame
	void Update () {
	
		if (FL == true && FR == true && RL == true && RR == true) {

			// Clearing RR stops completion from being set again every frame; the other flags stay
			// true, so RR's wheel entering again sets it once more.
			RR = false;
			PlayArea.CHK_LEVEL_Complete = 1;
			Debug.Log("Level... Completed....");
		}
	}

	void OnTriggerEnter(Collider other) {

		if (other.gameObject.CompareTag ("FL_WHEEL")) {
			
			Debug.Log ("Trigger_Enter_1");
			FL = true;
		}
		if (other.gameObject.CompareTag ("FR_WHEEL")) {

			Debug.Log ("Trigger_Enter_2");
			FR = true;
		}
		
		if (other.gameObject.CompareTag ("RL_WHEEL")) {
			
			Debug.Log ("Trigger_Enter_3");
			RL = true;
		}
		if (other.gameObject.CompareTag ("RR_WHEEL")) {

			Debug.Log ("Trigger_Enter_4");
			RR = true;
		}

	}
}
