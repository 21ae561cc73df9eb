using UnityEngine;

namespace EasyMobile
{
    /// <summary>
    /// All supported Rewarded ad networks.
    /// </summary>
    public enum RewardedAdNetwork
    {
        /// <summary>
        /// Values mirror AdNetwork; Video_ADS_Call's completion handler receives one of these.
        /// </summary>
        None = 0,                               //!< No ad network
        AdColony = AdNetwork.AdColony,          //!< AdColony
        AdMob = AdNetwork.AdMob,                //!< AdMob
        Chartboost = AdNetwork.Chartboost,      //!< Chartboost
        Heyzap = AdNetwork.Heyzap,              //!< Heyzap
        UnityAds = AdNetwork.UnityAds           //!< Unity Ads
    }
}
