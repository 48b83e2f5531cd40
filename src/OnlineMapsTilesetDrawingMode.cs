/// <summary>
/// Mode drawing map in tileset.
/// </summary>
public enum OnlineMapsTilesetDrawingMode
{
    /// <summary>
    /// Plane.
    /// </summary>
    meshes,
    /// <summary>
    /// Drawn as an overlay.
    /// </summary>
    overlay
}
