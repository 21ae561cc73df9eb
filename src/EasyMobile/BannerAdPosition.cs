using UnityEngine;
using UnityEngine.UI;

namespace EasyMobile
{
    /// <summary>
    /// All supported banner ad positions.
    /// </summary>
    public enum BannerAdPosition
    {
        /// <summary>
        /// Implicit values 0 to 5 follow declaration order; inserting a member renumbers those
        /// after it.
        /// </summary>
        Top, 			//!< Top
        Bottom,			//!< Bottom
        TopLeft,		//!< Top-left
        TopRight,		//!< Top-right
        BottomLeft, 	//!< Bottom-left
        BottomRight 	//!< Bottom-right
    }
}
