/// <summary>
/// Type redrawing map.
/// </summary>
public enum OnlineMapsRedrawType
{
    /// <summary>
    /// Redraw the entire map again.
    /// </summary>
    full,
    /// <summary>
    /// Redraw only an area of the map.
    /// </summary>
    area,
    /// <summary>
    /// Move tiles without redrawing.
    /// </summary>
    move,
    /// <summary>
    /// Without redrawing.
    /// </summary>
    none
}
