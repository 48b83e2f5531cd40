using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    // This interface defines the method stubs to be implemented by a specific plaform.
    public interface IAdLoaderClient
    {
        // Callback fired when a custom native ad has been received.
        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

        // Callback fired when an ad request has failed to load.
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;


        // Load an ad.
        void LoadAd(AdRequest request);

    }
}
