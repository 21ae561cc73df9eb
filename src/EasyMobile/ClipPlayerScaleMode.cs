using UnityEngine;

namespace EasyMobile
{
    /// <summary>
    /// Scale modes of the clip players.
    /// </summary>
    public enum ClipPlayerScaleMode
    {
        /// <summary>
        /// Zero is None, so an unset scale mode means no scaling.
        /// </summary>
        None = 0,           //!< No scaling
        AutoHeight = 1,     //!< Height follows the width
        AutoWidth = 2       //!< Width follows the height
    }
}
