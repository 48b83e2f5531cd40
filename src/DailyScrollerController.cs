/*
 * Feeds the daily DarkSky data list to an EnhancedScroller. UpdateScroller stores the data, makes
 * this controller the scroller's delegate and reloads it. Every row is a DailyCellView with a
 * fixed height of 96.
 */
using EnhancedUI.EnhancedScroller;
using UnityEngine;

public class DailyScrollerController : WeatherScrollerController
{
    public DailyCellView DailyCellViewPrefab;

    internal override WeatherScrollerCellView GetCellView(EnhancedScroller scroller)
    {
        return scroller.GetCellView(DailyCellViewPrefab) as DailyCellView;
    }


    override public float GetCellViewSize(EnhancedScroller scroller, int dataIndex)
    {
        return 96;
    }

    internal override void UpdateScroller()
    {
        _data = DarkSky.WeatherData.daily.data;
        myScroller.Delegate = this;
        myScroller.ReloadData();
    }
}
