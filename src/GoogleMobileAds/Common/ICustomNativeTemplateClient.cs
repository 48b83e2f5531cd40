using System;
using System.Collections.Generic;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{

    // This interface defines the method stubs to be implemented by a specific plaform.
    public interface ICustomNativeTemplateClient
    {

        // Returns the CustomNativeTemplate ad ID.
        string GetTemplateId();

        // Returns an image byte array mapped to the given key.
        // Only the platform implementation knows how to use the handle to look up the value.
        Byte[] GetImageByteArray(string key);

        // Returns a list of available assets to be passed in to PerformClick(assetName).
        List<string> GetAvailableAssetNames();

        // Returns a text asset mapped to the given key.
        String GetText(string key);

        // Informs the native ad objcet that a clickable asset was clicked.
        void PerformClick(string assetName);

        // Record that an impression has happened.
        void RecordImpression();
    }
}
