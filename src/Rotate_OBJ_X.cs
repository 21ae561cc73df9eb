using UnityEngine;

public class Rotate_OBJ_X : MonoBehaviour {

public bool right;
public bool Left=true;
public float Value=0.1f;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// Value is degrees per frame, so turn speed follows frame rate. Left wins if both flags
		// are set.
		if(Time.timeScale==1)
		{
			if(Left==true)
			{
				this.transform.Rotate(Value, 0, 0);
			}else if(right==true)
			{
				this.transform.Rotate(-Value, 0, 0);
			}
		}
		}
}
