using UnityEngine;

namespace EasyMobile
{
    /// <summary>
    /// All supported Banner ad networks.
    /// </summary>
    public enum BannerAdNetwork
    {
        None = 0, 				//!< No ad network
        /// <summary>
        /// Values come from AdNetwork, so a banner network converts to the matching AdNetwork by
        /// cast.
        /// </summary>
        AdMob = AdNetwork.AdMob, 	//!< AdMob
        Heyzap = AdNetwork.Heyzap	//!< Heyzap
    }
}
