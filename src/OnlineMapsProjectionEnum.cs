/// <summary>
/// Projection type
/// </summary>
public enum OnlineMapsProjectionEnum
{
    /// <summary>
    /// Spherical mercator
    /// </summary>
    sphericalMercator,
    /// <summary>
    /// WGS84 mercator
    /// </summary>
    wgs84Mercator
}
