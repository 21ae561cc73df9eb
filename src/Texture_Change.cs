/*
 * Applies the saved car color to this renderer's first material slot and lets color buttons change
 * it. CAR_COLOR holds a 1-based index into Car_Color, and 0, the value of an unset pref, is read
 * as 1. Color 1 is always selectable, colors 2 to 6 only when their CAR_1_COLOR_TEXTURE_n pref is
 * 1; a locked choice changes nothing.
 */
using UnityEngine;

public class Texture_Change : MonoBehaviour {

 public Material[] mats;
public Material[] Car_Color;

	// Use this for initialization
	void Start () {
	int i = PlayerPrefs.GetInt ("CAR_COLOR");
				if (i == 0) {
						i = 1;
				}
		// Renderer.materials returns a copy of the array, so the edited array must be assigned
		// back for the change to show.
		mats = GetComponent<Renderer> ().materials;
		// e.g. CAR_COLOR 3 picks Car_Color[2]; the array needs at least as many entries as the
		// highest stored index.
		mats [0] = Car_Color [i - 1];
		
	
		GetComponent<Renderer> ().materials = mats;
		
}
	
	// Update is called once per frame
	void Update () {
	
	}



public void BT_ColorSelect_1()
{

		PlayerPrefs.SetInt ("CAR_COLOR", 1);
		mats = GetComponent<Renderer> ().materials;
		mats [0] = Car_Color [0];
		GetComponent<Renderer> ().materials = mats;

}

	public void BT_ColorSelect_2()
	{
			if (PlayerPrefs.GetInt ("CAR_1_COLOR_TEXTURE_2") == 1) {
					PlayerPrefs.SetInt ("CAR_COLOR", 2);
					mats = GetComponent<Renderer> ().materials;
					mats [0] = Car_Color [1];
					GetComponent<Renderer> ().materials = mats;
					
			}
		}

	public void BT_ColorSelect_3()
	{
			if (PlayerPrefs.GetInt ("CAR_1_COLOR_TEXTURE_3") == 1) {
					PlayerPrefs.SetInt ("CAR_COLOR", 3);
					mats = GetComponent<Renderer> ().materials;
					mats [0] = Car_Color [2];
					GetComponent<Renderer> ().materials = mats;
					
			}
		}

	public void BT_ColorSelect_4()
	{
			if (PlayerPrefs.GetInt ("CAR_1_COLOR_TEXTURE_4") == 1) {
					PlayerPrefs.SetInt ("CAR_COLOR", 4);
					mats = GetComponent<Renderer> ().materials;
					mats [0] = Car_Color [3];
					GetComponent<Renderer> ().materials = mats;
					
			}
		}

		public void BT_ColorSelect_5()
		{
				if (PlayerPrefs.GetInt ("CAR_1_COLOR_TEXTURE_5") == 1) {
						PlayerPrefs.SetInt ("CAR_COLOR", 5);
						mats = GetComponent<Renderer> ().materials;
						mats [0] = Car_Color [4];
						GetComponent<Renderer> ().materials = mats;
						
				}
		}

			public void BT_ColorSelect_6()
			{
					if (PlayerPrefs.GetInt ("CAR_1_COLOR_TEXTURE_6") == 1) {
							PlayerPrefs.SetInt ("CAR_COLOR", 6);
							mats = GetComponent<Renderer> ().materials;
							mats [0] = Car_Color [5];
							GetComponent<Renderer> ().materials = mats;
							
					}
			}
}
