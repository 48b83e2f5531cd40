/*
 * Initializes the mobile ads SDK with the fixed app id once per launch, after the first scene
 * loads, logging "OnLaunch" first.
 */
using UnityEngine;
using GoogleMobileAds.Api;

internal struct InitAdMob
{
    static readonly string appId = "YOUR_ADMOB_APP_ID";

    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.AfterSceneLoad)]
    internal static void OnLaunch()
    {
        Debug.LogError("OnLaunch");
        MobileAds.Initialize(appId);
    }
}
