/*
 * Grants rewards after rewarded ads. Each request writes a reward kind to WATCH_VIDEO_CALL, and
 * the completion handler, subscribed from Start until OnDestroy, grants it: 1 adds 500 gold, 2
 * continues the level and 3 doubles cash, the last two through PlayArea on the object named
 * RCCCanvas.
 */
using UnityEngine;


	public class Video_ADS_Call : MonoBehaviour {

	
	// Use this for initialization
	void Start () {
		EasyMobile.AdManager.RewardedAdCompleted += RewardedAdCompletedHandler;

		}

	/// <summary>
	/// Unsubscribes from the static event so this destroyed component is no longer called.
	/// </summary>
	void OnDestroy () {
		EasyMobile.AdManager.RewardedAdCompleted -= RewardedAdCompletedHandler;
	}

			void RewardedAdCompletedHandler (EasyMobile.RewardedAdNetwork network, EasyMobile.AdLocation location)
				{
				
				if(PlayerPrefs.GetFloat("VIDEO_COMPLETE_CHECK")==1)
					{

					// Disarming before granting means a repeated completion event grants nothing
					// more until another request arms it again.
					PlayerPrefs.SetFloat("VIDEO_COMPLETE_CHECK", 0);

					if(PlayerPrefs.GetFloat("WATCH_VIDEO_CALL")==1)
					{
						PlayerPrefs.SetFloat("WATCH_VIDEO_CALL", 0);
						// e.g. 1500 gold becomes 2000.
						PlayerPrefs.SetInt("CURRENT_GOLD", PlayerPrefs.GetInt("CURRENT_GOLD")+500);
						
					}else if(PlayerPrefs.GetFloat("WATCH_VIDEO_CALL")==2)
					{
						PlayerPrefs.SetFloat("WATCH_VIDEO_CALL", 0);
						// If RCCCanvas is not found, the reward kind is already cleared and
						// nothing is granted.
						GameObject RCCCanvas = GameObject.Find("RCCCanvas");
						
						if (RCCCanvas) {
								RCCCanvas.GetComponent<PlayArea> ().Watch_Video_Continue_Car();
								
						}
					}else if(PlayerPrefs.GetFloat("WATCH_VIDEO_CALL")==3)
					{
						PlayerPrefs.SetFloat("WATCH_VIDEO_CALL", 0);
						GameObject RCCCanvas = GameObject.Find("RCCCanvas");
						
						if (RCCCanvas) {
								RCCCanvas.GetComponent<PlayArea> ().BT_DoubleCash();
								
						}
					}

				}
		}
	
	// Update is called once per frame
	void Update () {
	
	}


	/// <summary>
	/// Each request stores its reward kind and arms VIDEO_COMPLETE_CHECK before the ad shows, so the
	/// handler knows what to grant.
	/// </summary>
	public void Video_To_FreeCoin()
	{
		PlayerPrefs.SetFloat("WATCH_VIDEO_CALL", 1);
		PlayerPrefs.SetFloat("VIDEO_COMPLETE_CHECK", 1);
		EasyMobile.AdManager.ShowRewardedAd();
	}

	public void Video_To_Countinue_Level()
	{
		PlayerPrefs.SetFloat("WATCH_VIDEO_CALL", 2);
		PlayerPrefs.SetFloat("VIDEO_COMPLETE_CHECK", 1);
		EasyMobile.AdManager.ShowRewardedAd();
	}

	public void Video_To_DoubleCash()
	{
		PlayerPrefs.SetFloat("WATCH_VIDEO_CALL", 3);
		PlayerPrefs.SetFloat("VIDEO_COMPLETE_CHECK", 1);
		EasyMobile.AdManager.ShowRewardedAd();
	}


}
