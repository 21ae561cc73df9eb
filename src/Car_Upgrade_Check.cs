using UnityEngine;

/// <summary>
/// Copies the saved upgrade values onto the car controller once, when the race scene starts.
/// </summary>
public class Car_Upgrade_Check : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
		// Every car reads the CAR_1 keys, so all three share one set of upgrade values.
		GetComponent<RCC_CarControllerV3> ().engineTorque = PlayerPrefs.GetInt ("CAR_1_ENGINE");
		GetComponent<RCC_CarControllerV3> ().maxspeed = PlayerPrefs.GetInt ("CAR_1_SPEED");
		GetComponent<RCC_CarControllerV3> ().brake = PlayerPrefs.GetInt ("CAR_1_BRAKE");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
