/// <summary>
/// Zoom mode.
/// </summary>
public enum OnlineMapsZoomMode
{
    /// <summary>
    /// Scaling on target
    /// </summary>
    target,

    /// <summary>
    /// Scaling from the center
    /// </summary>
    center
}
