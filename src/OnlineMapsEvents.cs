/// <summary>
/// All possible events.
/// </summary>
public enum OnlineMapsEvents
{
    /// <summary>
    /// Triggered when the map changes position.
    /// </summary>
    changedPosition,
    /// <summary>
    /// Triggered when the map changes zoom.
    /// </summary>
    changedZoom
}
