/// <summary>
/// Register map tile servers
/// </summary>
public enum OnlineMapsProviderEnum
{
    /// <summary>
    /// ArcGIS Image provider
    /// </summary>
    arcGis,
    /// <summary>
    /// Google provider
    /// </summary>
    google,
    /// <summary>
    /// Nokia provider
    /// </summary>
    nokia,
    /// <summary>
    /// MapQuest provider
    /// </summary>
    mapQuest,
    /// <summary>
    /// Virtual Earth provider
    /// </summary>
    virtualEarth,
    /// <summary>
    /// OpenStreetMap
    /// </summary>
    openStreetMap,
    /// <summary>
    /// Sputnik provider
    /// </summary>
    sputnik,
    /// <summary>
    /// AMap (Alibaba map)
    /// </summary>
    aMap,
    /// <summary>
    /// Custom provider
    /// </summary>
    custom = 999
}
