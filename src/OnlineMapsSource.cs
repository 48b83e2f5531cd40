/// <summary>
/// Source tiles.
/// </summary>
public enum OnlineMapsSource
{
    /// <summary>
    /// Data will be loaded via the Internet.
    /// </summary>
    Online,
    /// <summary>
    /// Tiles will be taken from <a href="https://docs.unity3d.com/ScriptReference/Resources.html">Resources</a> (Data is included in the build).
    /// </summary>
    Resources,
    /// <summary>
    /// Tiles will be taken from both sources.
    /// </summary>
    ResourcesAndOnline
}
