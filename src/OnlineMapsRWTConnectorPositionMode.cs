/// <summary>
/// Position linker mode
/// </summary>
public enum OnlineMapsRWTConnectorPositionMode
{
    /// <summary>
    /// Position of a transform.
    /// </summary>
    transform,
    /// <summary>
    /// The world coordinates.
    /// </summary>
    coordinates,
    /// <summary>
    /// The scene's coordinates.
    /// </summary>
    scenePosition
}
