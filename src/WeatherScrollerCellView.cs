using EnhancedUI.EnhancedScroller;

/// <summary>
/// Base for a cell of a forecast list; the controller hands each cell the forecast it shows.
/// </summary>
public abstract class WeatherScrollerCellView : EnhancedScrollerCellView
{
    internal abstract void SetData(DarkSky.Datum data);
}
