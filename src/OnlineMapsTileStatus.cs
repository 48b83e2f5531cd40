/// <summary>
/// Status tile request
/// </summary>
public enum OnlineMapsTileStatus
{
    /// <summary>
    /// This tile is not loaded.
    /// </summary>
    none,
    /// <summary>
    /// This tile is currently loading.
    /// </summary>
    loading,
    /// <summary>
    /// This tile is loaded.
    /// </summary>
    loaded,
    /// <summary>
    /// An error occurred during download tile.
    /// </summary>
    error,
    /// <summary>
    /// Tile was disposed.
    /// </summary>
    disposed
}
