/*
 * Declares seven ad screen anchors and a gender enum with fixed values 0, 1 and 2.
 */
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
    public enum AdPosition
    {
        Top,
        Bottom,
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight,
        Center,
    };

    public enum Gender
    {
        Unknown = 0,
        Male = 1,
        Female = 2
    }
}
