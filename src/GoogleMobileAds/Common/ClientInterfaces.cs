/*
 * Platform-neutral contracts for ad clients: loading ads and reporting failures or custom template
 * results through events, reading a custom template ad's assets by key, and setting global options
 * such as volume and mute.
 */
using System;
using System.Collections.Generic;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
	public interface IAdLoaderClient
	{
		event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
		event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;
		void LoadAd(AdRequest request);
	}

	public interface ICustomNativeTemplateClient
	{
		string GetTemplateId();
		/// <summary>
		/// Returns the raw image bytes stored under the asset key.
		/// </summary>
		byte[] GetImageByteArray(string key);
		List<string> GetAvailableAssetNames();
		string GetText(string key);
		void PerformClick(string assetName);
		void RecordImpression();
	}

	public interface IMobileAdsClient
	{
		void Initialize(string appId);
		void SetApplicationVolume(float volume);
		void SetApplicationMuted(bool muted);
		void SetiOSAppPauseOnBackground(bool pause);
	}
}
