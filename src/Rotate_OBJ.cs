using UnityEngine;

public class Rotate_OBJ : MonoBehaviour {

public bool right;
public bool Left=true;
public float Value=0.1f;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// Spins only at normal time scale while PlayArea.CHK_GameOver is 0, so pause or game over
		// stops it. Left wins over right.
		if(Time.timeScale==1 && PlayArea.CHK_GameOver==0)
		{
			if(Left==true)
			{
				this.transform.Rotate(0, 0, Value);
			}else if(right==true)
			{
				this.transform.Rotate(0, 0, -Value);
			}
		}
	}
}
