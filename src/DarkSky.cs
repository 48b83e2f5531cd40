/*
 * Downloads a forecast for the current area, parses it with JsonUtility into the serializable
 * Weather structs, and keeps it in the static WeatherData. When the download or parse fails, it
 * falls back to a copy saved in PlayerPrefs after the last good parse. The other static helpers
 * turn raw Datum values into display strings. Unix timestamps become dates and times in the
 * forecast's own time zone through NodaTime, and measurements get a unit label chosen from
 * flags.units. Each formatter returns "-" for the MinValue sentinel, and the time and unit helpers
 * read WeatherData, so they give meaningful output only after GetWeather has filled it.
 */
using NodaTime;
using System;
using System.Collections;
using System.Globalization;
using System.Text;
using UnityEngine;
using UnityEngine.Networking;

public struct DarkSky
{
    /// <summary>
    /// Shown instead of any value still equal to its MinValue sentinel.
    /// </summary>
    private static readonly string NotSet = "-";

    private static readonly string Slash = "/";

    /// <summary>
    /// Base address comes from the WEATHER_URL environment variable when it is set, otherwise from
    /// the literal default. It is prepended to the request path but is not part of the cache key.
    /// </summary>
    private static readonly string URL = Environment.GetEnvironmentVariable("WEATHER_URL") ?? "http://worldweather.example/";

    private static readonly string CacheControl = "Cache-Control";
    /// <summary>
    /// Sent with every request so an HTTP cache between the app and the server returns a fresh
    /// forecast rather than a stored one.
    /// </summary>
    private static readonly string NoCacheNoStore = "no-cache, no-store";
    /// <summary>
    /// JsonUtility matches JSON keys to field names, and a hyphenated key cannot be a C# field. The
    /// response text is rewritten from the first spelling to the second before parsing, which lets
    /// Flags.isdstations receive the data.
    /// </summary>
    private static readonly string IsdStationsFrom = "isd-stations";
    private static readonly string IsdStationsTo = "isdstations";

    /// <summary>
    /// Values of flags.units that the formatters recognize. Any other value, including null, falls
    /// to each switch's default branch.
    /// </summary>
    private const string UnitUs = "us";
    private const string UnitUk2 = "uk2";
    private const string UnitCa = "ca";
    private const string UnitSi = "si";

    /// <summary>
    /// NodaTime patterns applied with the invariant culture, so day and month names stay in English
    /// whatever the device language is.
    /// </summary>
    private static readonly string DailyDateFormat = "ddd, MMM d";
    private static readonly string DateTimeFormat = "MMM d HH:mm";
    private static readonly string TimeFormat = "HH:mm";

    /// <summary>
    /// Suffixes that UnixTime2DetailDateString appends after a single space.
    /// </summary>
    private static readonly string Today = "(Today)";
    private static readonly string Tomorrow = "(Tomorrow)";
    private static readonly string DayAfterTomorrow = "(Day After Tomorrow)";
    private static readonly string Percentage = "%";

    /// <summary>
    /// Top level of the forecast JSON. Field names must match the JSON keys exactly for JsonUtility
    /// to fill them.
    /// </summary>
    [Serializable]
    public struct Weather
    {
        public float latitude;
        public float longitude;
        public string timezone;
        public Data hourly;
        public Data daily;
        public Flags flags;
    }

    /// <summary>
    /// One block of the forecast, hourly or daily, holding its summary, its icon and its list of
    /// entries.
    /// </summary>
    [Serializable]
    public struct Data
    {
        public string summary;
        public string icon;
        public Datum[] data;
    }

    /// <summary>
    /// One forecast entry, with times in Unix seconds. Each numeric field starts at its type's
    /// MinValue, which the formatters here and UvInfo treat as "not set".
    /// </summary>
    [Serializable]
    public class Datum
    {
        public string icon;
        public string precipType;
        public string summary;
        public float apparentTemperature = float.MinValue;
        public float apparentTemperatureHigh = float.MinValue;
        public long apparentTemperatureHighTime = long.MinValue;
        public float apparentTemperatureLow = float.MinValue;
        public long apparentTemperatureLowTime = long.MinValue;
        public float apparentTemperatureMax = float.MinValue;
        public long apparentTemperatureMaxTime = long.MinValue;
        public float apparentTemperatureMin = float.MinValue;
        public long apparentTemperatureMinTime = long.MinValue;
        public float cloudCover = float.MinValue;
        public float dewPoint = float.MinValue;
        public float humidity = float.MinValue;
        public float moonPhase = float.MinValue;
        public float ozone = float.MinValue;
        public float precipAccumulation = float.MinValue;
        public float precipIntensity = float.MinValue;
        public float precipIntensityMax = float.MinValue;
        public long precipIntensityMaxTime = long.MinValue;
        public float precipProbability = float.MinValue;
        public float pressure = float.MinValue;
        public long sunriseTime = long.MinValue;
        public long sunsetTime = long.MinValue;
        public float temperature = float.MinValue;
        public float temperatureHigh = float.MinValue;
        public long temperatureHighTime = long.MinValue;
        public float temperatureLow = float.MinValue;
        public long temperatureLowTime = long.MinValue;
        public float temperatureMax = float.MinValue;
        public long temperatureMaxTime = long.MinValue;
        public float temperatureMin = float.MinValue;
        public long temperatureMinTime = long.MinValue;
        public long time = long.MinValue;
        public int uvIndex = int.MinValue;
        public long uvIndexTime = long.MinValue;
        public float visibility = float.MinValue;
        public float windBearing = float.MinValue;
        public float windGust = float.MinValue;
        public float windSpeed = float.MinValue;
    }

    /// <summary>
    /// units selects the unit labels in the formatters below. isdstations is filled only because of
    /// the key rewrite in GetWeather.
    /// </summary>
    [Serializable]
    public struct Flags
    {
        public string[] sources;
        public string[] isdstations;
        public string units;
    }

    /// <summary>
    /// Last parsed forecast, shared by every formatter. GetWeather replaces it on each run and sets
    /// it to default when neither the network nor the cache yields parseable JSON.
    /// </summary>
    internal static Weather WeatherData { get; private set; }

    /// <summary>
    /// Runs as a Unity coroutine. On success it parses the response, saves the raw text and calls
    /// cb(true). On an HTTP or network error, or if parsing throws, it loads the cached text for
    /// the same path and calls cb(false). So false means no fresh data, even when cached data was
    /// restored.
    /// </summary>
    internal static IEnumerator GetWeather(Action<bool> cb)
    {
        var url = new StringBuilder();
        url.Append(FennonixCodec.Encode(AreaManager.Current.lat.ToString(CultureInfo.InvariantCulture)));
        url.Append(Slash);
        url.Append(FennonixCodec.Encode(AreaManager.Current.lon.ToString(CultureInfo.InvariantCulture)));
        url.Append(Slash);
        url.Append(Unit.Url);
        url.Append(Slash);
        url.Append(Language.Url);

        // The key is taken before the base URL is inserted. Cached forecasts are therefore keyed
        // only by latitude, longitude, unit and language, and a change of WEATHER_URL still finds
        // them.
        var cachedWeatherKey = url.ToString();

        url.Insert(0, URL);

        using (var request = UnityWebRequest.Get(url.ToString()))
        {
            request.SetRequestHeader(CacheControl, NoCacheNoStore);

            // Suspends the coroutine until the request completes; the result checks below rely on
            // this yield.
            yield return request.SendWebRequest();

            // Both kinds of error are only logged here and then fall through to the cache path
            // below.
            if (request.isHttpError || request.isNetworkError)
            {
                Debug.Log("responseCode:[" + request.responseCode + "] error:[" + request.error + "] text:[" + request.downloadHandler.text + "]");
            }
            else
            {
                var response = request.downloadHandler.text;

                // Every occurrence in the whole text is replaced, not just the key.
                response = new StringBuilder(response).Replace(IsdStationsFrom, IsdStationsTo).ToString();

                try
                {
                    // Parsing happens before saving, so text that fails to parse never overwrites
                    // a good cached copy.
                    WeatherData = JsonUtility.FromJson<Weather>(response);
                    SaveCachedWeather(cachedWeatherKey, response);

                    cb(true);
                    // Ends the coroutine so the cache fallback below runs only after a failure.
                    yield break;
                }
                catch (Exception e)
                {
                    Debug.Log("JSON Error" + "\n" + e.Message + "\n" + response);
                }
            }
        }

        // Reached after any network, HTTP or parse failure.
        var cachedJson = LoadCachedWeather(cachedWeatherKey);
        try
        {
            WeatherData = JsonUtility.FromJson<Weather>(cachedJson);
        }
        catch (Exception e)
        {
            Debug.Log("JSON Error" + "\n" + e.Message + "\n" + cachedJson);
            // Reset so a forecast from an earlier run does not stay in WeatherData.
            WeatherData = default;
        }

        cb(false);
    }

    /// <summary>
    /// Receives the already rewritten text, so the cached copy parses the same way as a fresh
    /// response.
    /// </summary>
    static void SaveCachedWeather(string key, string json)
    {
        PlayerPrefs.SetString(key, json);
    }

    /// <summary>
    /// Returns the null default when nothing was ever saved under this key.
    /// </summary>
    static string LoadCachedWeather(string key)
    {
        return PlayerPrefs.GetString(key, null);
    }

    /// <summary>
    /// Treats value as seconds since the Unix epoch.
    /// </summary>
    static ZonedDateTime UnixTime2ZonedDateTime(long value)
    {
        var instant = Instant.FromUnixTimeSeconds(value);
        return Instant2ZonedDateTime(instant);
    }

    /// <summary>
    /// Uses the forecast's time zone, not the device's, so times read as local to the forecast
    /// area. WeatherData.timezone must be a TZDB id; the provider indexer throws for an unknown id.
    /// </summary>
    static ZonedDateTime Instant2ZonedDateTime(Instant instant)
    {
        var timeZone = DateTimeZoneProviders.Tzdb[WeatherData.timezone];
        return instant.InZone(timeZone);
    }

    /// <summary>
    /// The long.MinValue sentinel is caught before conversion. Example: with "HH:mm", an instant at
    /// five past two in the afternoon in the forecast zone gives "14:05".
    /// </summary>
    internal static string UnixTime2ZonedDateTimeString(long value, string patternText)
    {
        if (value == long.MinValue)
        {
            return NotSet;
        }
        return UnixTime2ZonedDateTime(value).ToString(patternText, CultureInfo.InvariantCulture);
    }

    internal static string UnixTime2DailyDateString(long value)
    {
        return UnixTime2ZonedDateTimeString(value, DailyDateFormat);
    }

    internal static string UnixTime2DateTimeString(long value)
    {
        return UnixTime2ZonedDateTimeString(value, DateTimeFormat);
    }

    internal static string UnixTime2TimeString(long value)
    {
        return UnixTime2ZonedDateTimeString(value, TimeFormat);
    }

    /// <summary>
    /// Compares calendar dates, both taken in the forecast's time zone, so "today" follows midnight
    /// in the forecast area rather than on the device. Dates in the past or more than two days
    /// ahead get no suffix. A timestamp on the next local day gives the daily pattern followed by "
    /// (Tomorrow)".
    /// </summary>
    internal static string UnixTime2DetailDateString(long value)
    {
        var result = UnixTime2DailyDateString(value);
        var now = SystemClock.Instance.GetCurrentInstant();
        var zonedDateTimeNow = Instant2ZonedDateTime(now);
        var zonedDateTime = UnixTime2ZonedDateTime(value);
        if (zonedDateTime.Date == zonedDateTimeNow.Date)
        {
            result = FennonixStringBuilder.Join(result, FennonixStringBuilder.Space, Today);
        }
        else if (zonedDateTime.Date == zonedDateTimeNow.Date.PlusDays(1))
        {
            result = FennonixStringBuilder.Join(result, FennonixStringBuilder.Space, Tomorrow);
        }
        else if (zonedDateTime.Date == zonedDateTimeNow.Date.PlusDays(2))
        {
            result = FennonixStringBuilder.Join(result, FennonixStringBuilder.Space, DayAfterTomorrow);
        }
        return result;
    }

    /// <summary>
    /// Expects a fraction from 0 to 1. Example: 0.27 × 100 = 27, giving "27%" with no space before
    /// the sign.
    /// </summary>
    internal static string Percentage2String(float value)
    {
        if (value == float.MinValue)
        {
            return NotSet;
        }
        return FennonixStringBuilder.Join(Mathf.RoundToInt(value * 100), Percentage);
    }

    /// <summary>
    /// Only "us" gives °F; every other units value, including null or an unknown one, gives °C.
    /// Mathf.RoundToInt sends halves to the even integer, so 22.5 gives "22°C" and 21.5 gives
    /// "22°C".
    /// </summary>
    internal static string Temperature2String(float value)
    {
        if (value == float.MinValue)
        {
            return NotSet;
        }
        var unit = string.Empty;
        switch (WeatherData.flags.units)
        {
            case UnitUs:
                unit = "°F";
                break;
            case UnitUk2:
            case UnitCa:
            case UnitSi:
            default:
                unit = "°C";
                break;
        }
        return FennonixStringBuilder.Join(Mathf.RoundToInt(value), unit);
    }

    /// <summary>
    /// Keeps one decimal place. Example: 0.347 × 10 = 3.47, rounded to 3, ÷ 10 = 0.3, giving "0.3
    /// mm/h" for si.
    /// </summary>
    internal static string PrecipIntensity2String(float value)
    {
        if (value == float.MinValue)
        {
            return NotSet;
        }
        var unit = string.Empty;
        switch (WeatherData.flags.units)
        {
            case UnitUs:
                unit = "in/h";
                break;
            case UnitUk2:
            case UnitCa:
            case UnitSi:
            default:
                unit = "mm/h";
                break;
        }
        return FennonixStringBuilder.Join(Mathf.Round(value * 10) / 10, FennonixStringBuilder.Space, unit);
    }

    /// <summary>
    /// Rounded to a whole number, unlike PrecipIntensity2String.
    /// </summary>
    internal static string PrecipAccumulation2String(float value)
    {
        if (value == float.MinValue)
        {
            return NotSet;
        }
        var unit = string.Empty;
        switch (WeatherData.flags.units)
        {
            case UnitUs:
                unit = "in";
                break;
            case UnitUk2:
            case UnitCa:
            case UnitSi:
            default:
                unit = "cm";
                break;
        }
        return FennonixStringBuilder.Join(Mathf.RoundToInt(value), FennonixStringBuilder.Space, unit);
    }

    /// <summary>
    /// us and uk2 share miles per hour, only ca uses km/h, and si or any other value gives m/s.
    /// </summary>
    internal static string Wind2String(float value)
    {
        if (value == float.MinValue)
        {
            return NotSet;
        }
        var unit = string.Empty;
        switch (WeatherData.flags.units)
        {
            case UnitUs:
            case UnitUk2:
                unit = "mi/h";
                break;
            case UnitCa:
                unit = "km/h";
                break;
            case UnitSi:
            default:
                unit = "m/s";
                break;
        }
        return FennonixStringBuilder.Join(Mathf.RoundToInt(value), FennonixStringBuilder.Space, unit);
    }

    /// <summary>
    /// Rounded to a whole number; only "us" changes the label.
    /// </summary>
    internal static string Pressure2String(float value)
    {
        if (value == float.MinValue)
        {
            return NotSet;
        }
        var unit = string.Empty;
        switch (WeatherData.flags.units)
        {
            case UnitUs:
                unit = "mbar";
                break;
            case UnitUk2:
            case UnitCa:
            case UnitSi:
            default:
                unit = "hPa";
                break;
        }
        return FennonixStringBuilder.Join(Mathf.RoundToInt(value), FennonixStringBuilder.Space, unit);
    }

    /// <summary>
    /// us and uk2 use miles; ca, si and any other value use kilometres.
    /// </summary>
    internal static string Visibility2String(float value)
    {
        if (value == float.MinValue)
        {
            return NotSet;
        }
        var unit = string.Empty;
        switch (WeatherData.flags.units)
        {
            case UnitUs:
            case UnitUk2:
                unit = "mi";
                break;
            case UnitCa:
            case UnitSi:
            default:
                unit = "km";
                break;
        }
        return FennonixStringBuilder.Join(Mathf.RoundToInt(value), FennonixStringBuilder.Space, unit);
    }

    /// <summary>
    /// No unit switch: ozone gets the same label in every unit system.
    /// </summary>
    internal static string Ozone2String(float value)
    {
        if (value == float.MinValue)
        {
            return NotSet;
        }
        return FennonixStringBuilder.Join(Mathf.RoundToInt(value), FennonixStringBuilder.Space, "DU");
    }
}
