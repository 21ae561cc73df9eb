using UnityEngine;

public class Suspence : MonoBehaviour {

	public bool Front;
	public bool Rear;
	/// <summary>
	/// Static, so one change affects every front or rear wheel on its next frame.
	/// </summary>
	public static float Susp_Front=0.2f;
	public static float Susp_Rear=0.2f;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		if(Front==true)
			{
				this.GetComponent<WheelCollider>().suspensionDistance=Susp_Front;
			}
			// A wheel with both flags gets the rear value, since it is set last.
			if(Rear==true)
			{
				this.GetComponent<WheelCollider>().suspensionDistance=Susp_Rear;
			}

	}
}
