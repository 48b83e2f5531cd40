/// <summary>
/// Types of location service markers.
/// </summary>
public enum OnlineMapsLocationServiceMarkerType
{
    /// <summary>
    /// Sprite 2D.
    /// </summary>
    twoD,
    
    /// <summary>
    /// GameObject.
    /// </summary>
    threeD
}
