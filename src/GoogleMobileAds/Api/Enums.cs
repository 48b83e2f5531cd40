namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Gender options.
    /// https://developers.google.com/admob/android/targeting#gender
    /// https://developers.google.com/admob/ios/targeting#gender 
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Explicit values keep each member's number fixed if members are reordered or added.
        /// </summary>
        Unknown = 0,
        Male = 1,
        Female = 2
    }

    /// <summary>
    /// Represents the different types of native ads.
    /// </summary>
    public enum NativeAdType
    {
        CustomTemplate = 0
    }
}
