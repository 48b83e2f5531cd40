/// <summary>
/// When markers will show the prompt.
/// </summary>
public enum OnlineMapsShowMarkerTooltip
{
    /// <summary>
    /// Hint of the marker under the mouse cursor.
    /// </summary>
    onHover,
    /// <summary>
    /// Hints of all markers will show when the mouse button is pressed on the map.
    /// </summary>
    onPress,
    /// <summary>
    /// Hint all markers will always show on the screen.
    /// </summary>
    always,
    /// <summary>
    /// The prompts disabled.
    /// </summary>
    none
}
