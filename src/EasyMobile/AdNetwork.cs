using UnityEngine;

namespace EasyMobile
{
    /// <summary>
    /// All supported ad networks.
    /// </summary>
    public enum AdNetwork
    {
        /// <summary>
        /// The per-type network enums reuse these numbers, so keep them fixed.
        /// </summary>
        None = 0,               //!< No ad network at all. This is just for using with some APIs.
        AdColony = 1,           //!< AdColony.
        AdMob = 2,              //!< AdMob.
        Chartboost = 3,         //!< Chartboost.
        Heyzap = 4,             //!< Heyzap.
        UnityAds = 5            //!< Unity Ads.
    }
}
