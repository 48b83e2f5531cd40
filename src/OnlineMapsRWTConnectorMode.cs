/// <summary>
/// Mode position linker
/// </summary>
public enum OnlineMapsRWTConnectorMode
{
    /// <summary>
    /// Always shows at a fixed position on the screen
    /// </summary>
    markerOnPosition,
    /// <summary>
    /// Map is always centered at the specified point
    /// </summary>
    centerOnPosition
}
