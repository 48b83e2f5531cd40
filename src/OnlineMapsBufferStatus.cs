/// <summary>
/// Status
/// </summary>
public enum OnlineMapsBufferStatus
{
    /// <summary>
    /// Initializes
    /// </summary>
    wait,
    /// <summary>
    /// In progress
    /// </summary>
    working,
    /// <summary>
    /// Complete
    /// </summary>
    complete,
    /// <summary>
    /// Starting
    /// </summary>
    start,
    /// <summary>
    /// Disposed
    /// </summary>
    disposed,
}
