/// <summary>
/// Type position limit
/// </summary>
public enum OnlineMapsPositionRangeType
{
    /// <summary>
    /// Check the center of the screen
    /// </summary>
    center,
    /// <summary>
    /// Check the border of the screen
    /// </summary>
    border
}
