/*
 * Sends players to the store page, a configurable link or the native share sheet. Store links are
 * built from Application.identifier, so they follow the running build. Splash calls these methods
 * through the object named SOUND.
 */
using UnityEngine;
using EasyMobile;

	public class RateUS_Share : MonoBehaviour {

	public string GAME_NAME="share message";
	public string App_URL="http://www.google.com";
	public string MOREGAME_URL="http://www.google.com";


	
	// Use this for initialization
	void Start () {

	
	}

	
	// Update is called once per frame
	void Update () {
	
	}

	public void User_Share_TextURL()
	{

		string shareObject="";
		shareObject+= Application.productName+"\n";
		shareObject+="https://play.google.com/store/apps/details?id="+ Application.identifier;
			
		string subject = "";
		
		MobileNativeShare.ShareURL (shareObject, subject);

	}

	public void User_RateUS_Click()
	{
		Application.OpenURL ("https://play.google.com/store/apps/details?id="+ Application.identifier);
		// Records in PlayerPrefs that the rating page was opened, and the flag stays at 1
		// afterwards.
		PlayerPrefs.SetInt ("RATE_CLICK", 1);
	}
	
	public void User_MoreGame_Click()
	{
		Application.OpenURL (MOREGAME_URL);
	}


}
