/// <summary>
/// Type of camera adjustment
/// </summary>
public enum OnlineMapsCameraAdjust
{
    /// <summary>
    /// Maximum elevation of tiles in the visible area
    /// </summary>
    maxElevationInArea,
    /// <summary>
    /// Elevation at the center of the screen.
    /// </summary>
    centerPointElevation
}
