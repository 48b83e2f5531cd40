/// <summary>
/// Direction of the marker on the map.
/// </summary>
public enum OnlineMapsMarker2DMode
{
    /// <summary>
    /// Marker lies on the map
    /// </summary>
    flat,
    /// <summary>
    /// The marker is always based on the camera
    /// </summary>
    billboard
}
