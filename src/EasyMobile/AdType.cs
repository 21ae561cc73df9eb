using UnityEngine;

namespace EasyMobile
{
    /// <summary>
    /// All supported ad types.
    /// </summary>
    public enum AdType
    {
        /// <summary>
        /// Explicit numbers keep each type's value if members are reordered.
        /// </summary>
        Banner = 0, 					//!< Banner ads
        Interstitial = 1,				//!< Interstitial ads
        Rewarded = 2					//!< Rewarded ads
    }
}
