// Stand-in for the Google Mobile Ads plug-in: the ad service is not rebuilt; this only logs and
// gives the types its interfaces name. Not its code.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public static class MobileAds
    {
        public static void Initialize(string appId)
        {
            Debug.Log("Mobile ads initialised for " + appId);
        }
    }

    public class AdRequest
    {
    }

    public class CustomNativeEventArgs : EventArgs
    {
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
    }
}
