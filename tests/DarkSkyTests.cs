/*
 * Tests the DarkSky formatters and the forecast fetch without the engine. Hold writes DarkSky's
 * private static WeatherData property by reflection, so each test first sets the reply the
 * formatters read. The formatter tests check unit labels by unit flag, float.MinValue as the
 * not-set marker, rounding, and dates in the reply's own time zone. The last test builds the scene
 * through Program and sends Awake, so the current area exists before GetWeather runs. It then
 * checks what the callback reports and what WeatherData holds after good, failing and unreadable
 * replies.
 */
using System.Globalization;
using System.Reflection;
using NodaTime;
using Xunit;

public class DarkSkyTests
{
    internal static void Hold(DarkSky.Weather weather)
    {
        // The property is static and shared by every test, so whatever a test holds stays until
        // the next Hold; passing default sets it to null.
        typeof(DarkSky).GetProperty("WeatherData", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, weather);
    }

    [Theory]
    [InlineData("us", "22°F", "0.3 in/h", "5 in", "4 mi/h", "1013 mbar", "10 mi")]
    [InlineData("uk2", "22°C", "0.3 mm/h", "5 cm", "4 mi/h", "1013 hPa", "10 mi")]
    [InlineData("ca", "22°C", "0.3 mm/h", "5 cm", "4 km/h", "1013 hPa", "10 km")]
    [InlineData("si", "22°C", "0.3 mm/h", "5 cm", "4 m/s", "1013 hPa", "10 km")]
    [InlineData(null, "22°C", "0.3 mm/h", "5 cm", "4 m/s", "1013 hPa", "10 km")]
    public void FormattersFollowTheUnitFlag(string units, string temperature, string intensity, string accumulation, string wind, string pressure, string visibility)
    {
        // The inputs sit just off rounding points, so 21.6 gives 22, 0.26 gives 0.3 and 4.6 gives
        // 5. Only the unit label changes between rows, and a null flag gets the same labels as si.
        Hold(new DarkSky.Weather { flags = new DarkSky.Flags { units = units } });
        Assert.Equal(temperature, DarkSky.Temperature2String(21.6f));
        Assert.Equal(intensity, DarkSky.PrecipIntensity2String(0.26f));
        Assert.Equal(accumulation, DarkSky.PrecipAccumulation2String(4.6f));
        Assert.Equal(wind, DarkSky.Wind2String(3.5f));
        Assert.Equal(pressure, DarkSky.Pressure2String(1012.7f));
        Assert.Equal(visibility, DarkSky.Visibility2String(10.2f));
    }

    [Fact]
    public void NotSetShowsADashAndHalvesRoundToEven()
    {
        Hold(default);
        foreach (var format in new System.Func<float, string>[] { DarkSky.Percentage2String, DarkSky.Temperature2String, DarkSky.PrecipIntensity2String,
            DarkSky.PrecipAccumulation2String, DarkSky.Wind2String, DarkSky.Pressure2String, DarkSky.Visibility2String, DarkSky.Ozone2String })
        {
            // Each formatter turns float.MinValue into a dash, even though WeatherData itself is
            // null here.
            Assert.Equal("-", format(float.MinValue));
        }
        Assert.Equal("-", DarkSky.UnixTime2DailyDateString(long.MinValue));
        // Halves round to even, so 0.125 becomes 12.5, then "12%", and 2.5 becomes "2°C"; 0.456
        // becomes 45.6, which gives "46%".
        Assert.Equal("12%", DarkSky.Percentage2String(0.125f));
        Assert.Equal("46%", DarkSky.Percentage2String(0.456f));
        Assert.Equal("2°C", DarkSky.Temperature2String(2.5f));
        Assert.Equal("300 DU", DarkSky.Ozone2String(300.4f));
    }

    [Fact]
    public void DatesAreInTheReplysZone()
    {
        Hold(new DarkSky.Weather { timezone = "Asia/Tokyo" });
        // The expected 07:13 is nine hours past the instant's UTC time, so these strings follow
        // the reply's zone rather than UTC or the device's zone.
        Assert.Equal("Wed, Nov 15", DarkSky.UnixTime2DailyDateString(1700000000));
        Assert.Equal("Nov 15 07:13", DarkSky.UnixTime2DateTimeString(1700000000));
        Assert.Equal("07:13", DarkSky.UnixTime2TimeString(1700000000));
    }

    [Fact]
    public void DetailDatesLabelTodayAndTheNextTwoDaysInTheReplysZone()
    {
        // Fourteen hours ahead of UTC, so its today is often not the device's.
        Hold(new DarkSky.Weather { timezone = "Pacific/Kiritimati" });
        var zone = DateTimeZoneProviders.Tzdb["Pacific/Kiritimati"];
        var today = SystemClock.Instance.GetCurrentInstant().InZone(zone).Date;
        // Noon of each zone day keeps the instant well away from midnight, so the label depends
        // only on the day offset from the zone's today.
        long Noon(int days) => zone.AtStartOfDay(today.PlusDays(days)).ToInstant().ToUnixTimeSeconds() + 12 * 3600;

        Assert.Equal(DarkSky.UnixTime2DailyDateString(Noon(0)) + " (Today)", DarkSky.UnixTime2DetailDateString(Noon(0)));
        Assert.EndsWith(" (Tomorrow)", DarkSky.UnixTime2DetailDateString(Noon(1)));
        Assert.EndsWith(" (Day After Tomorrow)", DarkSky.UnixTime2DetailDateString(Noon(2)));
        // Days three ahead and one behind get no label and match the plain daily string.
        Assert.Equal(DarkSky.UnixTime2DailyDateString(Noon(3)), DarkSky.UnixTime2DetailDateString(Noon(3)));
        Assert.Equal(DarkSky.UnixTime2DailyDateString(Noon(-1)), DarkSky.UnixTime2DetailDateString(Noon(-1)));
    }

    [Fact]
    public void GetWeatherFallsBackToTheCachedReply()
    {
        var scene = Program.BuildScene("Sydney", -33.87f, 151.21f);
        Program.Send(scene, "Awake");
        bool? fresh = null;
        void Fetch()
        {
            // WeatherData is cleared before each fetch, so anything read afterwards was put there
            // by that fetch.
            Hold(default);
            fresh = null;
            scene[0].StartCoroutine(DarkSky.GetWeather(ok => fresh = ok));
        }
        const string reply = "{\"latitude\":-33.87,\"timezone\":\"Etc/GMT-10\",\"daily\":{\"data\":[{\"time\":1700000000,\"temperatureMax\":25.5}]},"
            + "\"flags\":{\"units\":\"si\",\"isd-stations\":[\"stub-1\"]}}";

        using (var listener = new Listener().Reply(200, reply).Reply(500, "busy").Reply(200, "not json"))
        {
            var culture = CultureInfo.CurrentCulture;
            // A device that writes decimals with a comma still asks for the point form.
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            Fetch();
            CultureInfo.CurrentCulture = culture;
            Assert.True(fresh);
            Assert.Equal("stub-1", DarkSky.WeatherData.flags.isdstations[0]);
            Assert.Equal(25.5f, DarkSky.WeatherData.daily.data[0].temperatureMax);
            // temperatureMin is missing from the reply and reads back as float.MinValue, the
            // not-set marker.
            Assert.Equal(float.MinValue, DarkSky.WeatherData.daily.data[0].temperatureMin);
            Assert.Equal("/-33.87/151.21/" + Unit.Url + "/" + Language.Url, listener.Requests[0].path);
            Assert.Equal("no-cache, no-store", listener.Requests[0].headers["Cache-Control"]);

            // The second fetch meets the 500 reply; the callback gets false, yet the earlier
            // Sydney reply is still what WeatherData holds. The third fetch does the same with
            // text that is not JSON.
            Fetch();
            Assert.False(fresh);
            Assert.Equal("stub-1", DarkSky.WeatherData.flags.isdstations[0]);

            Fetch();
            Assert.False(fresh);
            Assert.Equal("stub-1", DarkSky.WeatherData.flags.isdstations[0]);
        }

        // A fresh area with no reply of its own gives false and an empty Weather, not null and not
        // the Sydney data.
        Program.Send(Program.BuildScene("Nowhere", 1.5f, 2.5f), "Awake");
        Fetch();
        Assert.False(fresh);
        Assert.Null(DarkSky.WeatherData.timezone);
        Assert.Null(DarkSky.WeatherData.daily.data);
    }
}
