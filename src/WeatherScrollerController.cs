using EnhancedUI.EnhancedScroller;
using UnityEngine;

/// <summary>
/// Base for a forecast list: the scroller asks it for one cell per forecast in _data.
/// </summary>
public abstract class WeatherScrollerController : MonoBehaviour, IEnhancedScrollerDelegate
{
    [SerializeField]
    protected EnhancedScroller myScroller = default;

    protected DarkSky.Datum[] _data;

    internal abstract WeatherScrollerCellView GetCellView(EnhancedScroller scroller);

    internal abstract void UpdateScroller();

    abstract public float GetCellViewSize(EnhancedScroller scroller, int dataIndex);

    public int GetNumberOfCells(EnhancedScroller scroller)
    {
        return _data.Length;
    }

    public EnhancedScrollerCellView GetCellView(EnhancedScroller scroller, int dataIndex, int cellIndex)
    {
        WeatherScrollerCellView cellView = GetCellView(scroller);
        cellView.SetData(_data[dataIndex]);
        return cellView;
    }
}
