// Stand-in for the types of the ad SDK that src/GoogleMobileAds/Common/IAdLoaderClient.cs names.
// Nothing calls them; they are types only.
using System;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
    }

    public class CustomNativeEventArgs : EventArgs
    {
    }
}
