/// <summary>
/// Where to draw the map.
/// </summary>
public enum OnlineMapsTarget
{
    /// <summary>
    /// Map will be drawn in the texture. The resulting texture is displayed in the scene.
    /// </summary>
    texture,
    /// <summary>
    /// Map will be displayed in the scene.
    /// </summary>
    tileset
}
