/*
 * Client contracts: LoadAd takes an AdRequest, and events report a failed load or a loaded custom
 * native template; the other interface reads a template's id, text, image bytes and asset names,
 * and records clicks and impressions.
 */
namespace GoogleMobileAds.Common
{
    using GoogleMobileAds.Api;
    using System;
    using System.Collections.Generic;

    public interface IAdLoaderClient
    {
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

        void LoadAd(AdRequest request);
    }

    public interface ICustomNativeTemplateClient
    {
        string GetTemplateId();

        byte[] GetImageByteArray(string key);

        List<string> GetAvailableAssetNames();

        string GetText(string key);

        void PerformClick(string assetName);

        void RecordImpression();
    }
}
