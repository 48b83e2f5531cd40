/// <summary>
/// Status request
/// </summary>
public enum OnlineMapsQueryStatus
{
    /// <summary>
    /// In progress
    /// </summary>
    downloading,
    /// <summary>
    /// Complete
    /// </summary>
    success,
    /// <summary>
    /// Error
    /// </summary>
    error,
    /// <summary>
    /// Disposed
    /// </summary>
    disposed
}
