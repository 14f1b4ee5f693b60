// Stand-in of the ads SDK's manager (DorvaRa.AdsSDKManager): says which ad would show, shows none.
using UnityEngine;
using GoogleMobileAds.Api;

namespace DorvaRa
{
	public class AdsSDKManager : MonoBehaviour
	{
		public void ShowAdd()
		{
			Debug.Log("Ad: an interstitial would show");
		}

		public void showBanner(AdPosition position)
		{
			Debug.Log("Ad: a banner would show at the " + position);
		}
	}
}
