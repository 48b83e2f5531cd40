/// <summary>
/// Check the option 2D markers
/// </summary>
public enum OnlineMapsTilesetCheckMarker2DVisibility
{
    /// <summary>
    /// Check position markers
    /// </summary>
    pivot,
    /// <summary>
    /// Check marker bounds
    /// </summary>
    bounds
}
