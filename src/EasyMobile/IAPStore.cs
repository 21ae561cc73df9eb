using UnityEngine;

namespace EasyMobile
{
	/// <summary>
	/// All supported stores. Note that using the store X requires importing the plugin unitypackage of store X.
	/// </summary>
	public enum IAPStore 
	{
		/// <summary>
		/// Explicit values from 0; the Android enum below numbers the same stores differently, so
		/// do not cast between them.
		/// </summary>
		AmazonApps = 0,
		AppleAppStore = 1,
		GooglePlay = 2,
		MacAppStore = 3,
		SamsungApps = 4,
		WindowsStore = 5
	}

	/// <summary>
	/// All supported stores on Android. 
	/// </summary>
	public enum IAPAndroidStore
	{
		GooglePlay = 0,
		AmazonAppStore = 1,
		SamsungApps = 2,
		NotSpecified = 3
	}
}
