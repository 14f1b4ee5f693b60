// Stand-in of the Google Mobile Ads types that src/GoogleMobileAds/Common/ClientInterfaces.cs
// names: empty, as no ad is loaded.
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
