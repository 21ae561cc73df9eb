using UnityEngine;

public class Image_Open_Close : MonoBehaviour {
	
 
	public bool TXT; 
	public bool RAW_IMG = true; 
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Alpha runs from 0 to 1 and back once every two seconds, giving a blinking effect.
		float time = Mathf.PingPong(Time.time, 1f);
		if (RAW_IMG == true) {
			// Color takes 0..1 channels, so 255 is clamped to full intensity.
			GetComponent<UnityEngine.UI.RawImage> ().color  = new Color (255, 255, 255, time);
		}
		else if(TXT == true){
			GetComponent<UnityEngine.UI.Text> ().color  = new Color (255, 0, 0, time);
		}
		
	}
			
}
