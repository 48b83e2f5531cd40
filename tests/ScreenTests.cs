/*
 * Drives whole screens through the scene helpers and checks what their UI fields show. The daily
 * test sets the temperature window, loads a scene while a Listener answers with a canned reply,
 * then reads each scroller cell; the toggle test sends Awake and Start, clicks the buttons and
 * checks that a new manager picks up the saved choice.
 */
using System.Linq;
using EnhancedUI.EnhancedScroller;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using Xunit;

public class ScreenTests
{
    /// <summary>
    /// Reads a member by name off a component and renders it as the string the assertions compare.
    /// </summary>
    private static string Show(object target, string field)
    {
        return Program.Show(Program.Get(target, field));
    }

    [Fact]
    public void DailyShowsTheAreaAndACellPerDay()
    {
        const string reply = "{\"timezone\":\"Etc/GMT-1\",\"flags\":{\"units\":\"us\"},\"daily\":{\"data\":["
            + "{\"time\":1797116400,\"temperatureMax\":70.4,\"temperatureMin\":50.6,\"temperatureHigh\":68.7,\"temperatureLow\":52.2,\"humidity\":0.8,"
            + "\"precipProbability\":0.5,\"precipIntensity\":0.06,\"precipType\":\"snow\",\"windSpeed\":10.4,\"windBearing\":90,\"uvIndex\":6,"
            + "\"icon\":\"rain\",\"summary\":\"Rain.\"},"
            + "{\"time\":1797202800,\"temperatureMax\":61,\"temperatureMin\":40,\"temperatureHigh\":60,\"temperatureLow\":41,\"windBearing\":200,"
            + "\"uvIndex\":0,\"icon\":\"fog\",\"summary\":\"Fog.\"}]}}";
        // Set before loading so the first cells show temperatureMax and temperatureMin.
        Temperature.current = Temperature.Key.MaxMin;
        var scene = Program.BuildScene("Oslo", 59.91f, 10.75f);
        using (new Listener().Reply(200, reply))
        {
            // Load runs inside the using block, while the Listener is set to answer with status
            // 200 and the reply above.
            Program.Load(scene);
        }

        Assert.Equal("Oslo", Show(Daily.Instance, "AreaName"));
        var cells = ((EnhancedScroller)Program.Get(Program.Get(Daily.Instance, "DailyScrollerController"), "myScroller")).CellViews;
        Assert.Equal(2, cells.Count);
        // The us units give °F, mi/h and in/h, with rounding: 50.6 shows as 51, 0.06 as 0.1 and
        // humidity 0.8 as 80%; the arrow shows bearing 90 negated.
        Assert.Equal(new[] { "70°F", "51°F", "Sun, Dec 13", "-90°", "E", "10 mi/h", "6 High", "Rain", "IconSnow", "50%", "0.1 in/h", "80%", "Rain." },
            new[] { "TemperatureHighText", "TemperatureLowText", "DateTimeText", "WindArrow", "WindBearingText", "WindSpeedText", "UvIndexText",
                "IconImage", "PrecipProbabilityIcon", "PrecipProbabilityText", "PrecipIntensityText", "HumidityText", "SummaryTicker" }.Select(f => Show(cells[0], f)));
        // The second day has no precipType or precipProbability, so it shows IconRain and a dash;
        // bearing 200 falls in SSW.
        Assert.Equal(new[] { "61°F", "40°F", "Mon, Dec 14", "SSW", "0 Low", "Fog", "IconRain", "-", "Fog." },
            new[] { "TemperatureHighText", "TemperatureLowText", "DateTimeText", "WindBearingText", "UvIndexText", "IconImage",
                "PrecipProbabilityIcon", "PrecipProbabilityText", "SummaryTicker" }.Select(f => Show(cells[1], f)));

        Temperature.current = Temperature.Key.HighLow;
        // SetData must rebind the same two cells from temperatureHigh and temperatureLow: 68.7
        // shows as 69 and 52.2 as 52.
        Daily.Instance.SetData();
        Assert.Equal(2, cells.Count);
        Assert.Equal(new[] { "69°F", "52°F", "60°F", "41°F" },
            new[] { cells[0], cells[1] }.SelectMany(c => new[] { Show(c, "TemperatureHighText"), Show(c, "TemperatureLowText") }));
    }

    [Fact]
    public void TogglesShowTheNextModeAndKeepTheChoice()
    {
        PlayerPrefs.SetInt("Period", 0);
        PlayerPrefs.SetInt("Granularity", 0);
        var scene = Program.BuildScene("Oslo", 0, 0).Where(c => c is ToggleManager).ToList();
        var changes = 0;
        ((UnityEvent)Program.Get(scene[0], "OnChange")).AddListener(() => changes++);
        Program.Send(scene, "Awake");
        Program.Send(scene, "Start");

        Assert.Equal(new[] { "Daily", "PeriodDaily", "Detailed", "GranularityDetailed" },
            scene.SelectMany(t => new[] { Show(t, "Text"), Show(t, "Image") }));
        Assert.Equal(1, changes);

        scene.ForEach(t => ((Button)Program.Get(t, "Button")).onClick.Invoke());
        // Labels name the mode a click switches to: Period stored as 0 reads Daily, and after the
        // click Mode is Daily, 1 is saved and the label reads Hourly.
        Assert.Equal(PeriodManager.ModeType.Daily, ((PeriodManager)scene[0]).Mode);
        Assert.Equal(1, PlayerPrefs.GetInt("Period", -1));
        Assert.Equal(2, changes);
        Assert.Equal(new[] { "Hourly", "PeriodHourly", "Simple", "GranularitySimple" },
            scene.SelectMany(t => new[] { Show(t, "Text"), Show(t, "Image") }));

        // A new GranularityManager must start in Detailed, the mode the earlier click saved.
        var next = Program.BuildScene("Oslo", 0, 0).OfType<GranularityManager>().Single();
        Program.Send(new[] { next }, "Awake");
        Program.Send(new[] { next }, "Start");
        Assert.Equal(GranularityManager.ModeType.Detailed, next.Mode);
    }
}
