using UnityEngine;

namespace EasyMobile
{
    /// <summary>
    /// All supported Interstitial ad networks.
    /// </summary>
    public enum InterstitialAdNetwork
    {
        /// <summary>
        /// Only None is 0; the rest take AdNetwork's numbers, so the two enums convert by cast.
        /// </summary>
        None = 0,                               //!< No ad network
        AdColony = AdNetwork.AdColony,          //!< AdColony
        AdMob = AdNetwork.AdMob,                //!< AdMob
        Chartboost = AdNetwork.Chartboost,      //!< Chartboost
        Heyzap = AdNetwork.Heyzap,              //!< Heyzap
        UnityAds = AdNetwork.UnityAds           //!< Unity Ads
    }
}
