// Stand-in for the weather server, which can't be had here. It answers GET /{lat}/{lon}/{units}/{lang}
// with an eight-day daily forecast computed from the place and the date by a small formula, in the
// reply format the app reads. Usage: dotnet run --project stubs/ForecastServer -- PORT
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.Json;

internal static class Program
{
    private static readonly string[] Units = { "auto", "si", "ca", "uk2", "us" };

    /// <summary>
    /// Summaries are always English, and parts[3], the language, is only required to be present;
    /// the real service writes its summaries in the requested language.
    /// </summary>
    private static readonly Dictionary<string, string> Summaries = new Dictionary<string, string>
    {
        { "rain", "Rain throughout the day." },
        { "snow", "Snow throughout the day." },
        { "cloudy", "Overcast throughout the day." },
        { "partly-cloudy-day", "Partly cloudy throughout the day." },
        { "clear-day", "Clear throughout the day." },
    };

    private static int Main(string[] args)
    {
        if (args.Length != 1 || !int.TryParse(args[0], out var port))
        {
            Console.Error.WriteLine("usage: ForecastServer PORT");
            return 2;
        }
        var listener = new HttpListener();
        listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        listener.Start();
        Console.WriteLine("Forecast stand-in listening on http://127.0.0.1:" + port + "/");
        while (true)
        {
            var context = listener.GetContext();
            var status = 200;
            string body;
            try
            {
                body = Forecast(context.Request.RawUrl.Split('?')[0], DateTime.UtcNow);
            }
            catch (FormatException e)
            {
                status = 400;
                body = e.Message;
            }
            Console.WriteLine(status + " " + context.Request.RawUrl);
            var bytes = Encoding.UTF8.GetBytes(body);
            context.Response.StatusCode = status;
            context.Response.ContentType = status == 200 ? "application/json" : "text/plain";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }
    }

    private static double Parse(string text, double limit, string what)
    {
        if (!double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out var value) || Math.Abs(value) > limit)
        {
            throw new FormatException("bad " + what + ": " + text);
        }
        return value;
    }

    private static string Forecast(string path, DateTime utcNow)
    {
        var parts = path.Split('/', StringSplitOptions.RemoveEmptyEntries).Select(Uri.UnescapeDataString).ToArray();
        if (parts.Length != 4)
        {
            throw new FormatException("expected /lat/lon/units/lang");
        }
        var lat = Parse(parts[0], 90, "latitude");
        var lon = Parse(parts[1], 180, "longitude");
        var units = parts[2];
        if (!Units.Contains(units))
        {
            throw new FormatException("bad units: " + units);
        }
        if (units == "auto")
        {
            // The real service picks the units from the location, which can also give ca or uk2.
            // Here only a box around the contiguous United States gives us, and everywhere else
            // gets si.
            units = lat >= 24 && lat <= 50 && lon >= -125 && lon <= -66 ? "us" : "si";
        }

        // A fixed-offset zone; the signs of the Etc/GMT names are inverted.
        var offset = (int)Math.Round(lon / 15);
        // The real service returns the place's IANA zone name; this stub derives a whole-hour
        // Etc/GMT zone from longitude alone. For example, 151.21 gives offset 10 and "Etc/GMT-10".
        var timezone = offset == 0 ? "Etc/GMT" : "Etc/GMT" + (offset > 0 ? "-" : "+") + Math.Abs(offset);
        var today = DateTime.SpecifyKind(utcNow.AddHours(offset).Date, DateTimeKind.Unspecified);

        var days = new List<Dictionary<string, object>>();
        for (var i = 0; i < 8; i++)
        {
            var date = today.AddDays(i);
            var day = date.Subtract(DateTime.UnixEpoch).Days;
            // A wave that differs from day to day and from place to place.
            Func<int, double> wave = k => Math.Sin(day * (0.7 + 0.13 * k) + lat * 0.05 * k + lon * 0.03 + k);

            var mean = 30 - 0.45 * Math.Abs(lat) + 4 * wave(1);
            var swing = 4 + 2 * Math.Abs(wave(2));
            var high = mean + swing;
            var low = mean - swing;
            var max = high + Math.Abs(wave(3));
            var min = low - Math.Abs(wave(4));
            var humidity = 0.5 + 0.4 * wave(5);
            var cloud = (wave(6) + 1) / 2;
            var precipProbability = Math.Min(1, cloud * humidity * 1.5);
            var precipIntensity = precipProbability > 0.4 ? (precipProbability - 0.4) * 5 : 0;
            var windSpeed = 2 + 3 * (wave(7) + 1);
            var uvIndex = (int)Math.Round(11 * (1 - Math.Abs(lat) / 90) * (1 - 0.7 * cloud));
            var precipType = mean < 0 ? "snow" : "rain";
            var icon = precipIntensity > 0 ? precipType : cloud > 0.7 ? "cloudy" : cloud > 0.35 ? "partly-cloudy-day" : "clear-day";

            var data = new Dictionary<string, object>
            {
                { "time", new DateTimeOffset(date, TimeSpan.FromHours(offset)).ToUnixTimeSeconds() },
                { "summary", Summaries[icon] },
                { "icon", icon },
                { "temperatureMax", Temperature(max, units) },
                { "temperatureMin", Temperature(min, units) },
                { "temperatureHigh", Temperature(high, units) },
                { "temperatureLow", Temperature(low, units) },
                { "humidity", Math.Round(humidity, 2) },
                { "precipProbability", Math.Round(precipProbability, 2) },
                { "precipIntensity", Math.Round(units == "us" ? precipIntensity / 25.4 : precipIntensity, 3) },
                { "windSpeed", Math.Round(windSpeed * (units == "ca" ? 3.6 : units == "si" ? 1 : 2.23694), 2) },
                { "windBearing", (int)((wave(8) + 1) * 180) % 360 },
                { "uvIndex", uvIndex },
            };
            if (precipIntensity > 0)
            {
                data["precipType"] = precipType;
            }
            days.Add(data);
        }

        // Only the daily block is returned, whereas the real service also sends currently,
        // minutely and hourly blocks.
        return JsonSerializer.Serialize(new
        {
            latitude = lat,
            longitude = lon,
            timezone,
            daily = new { data = days },
            flags = new Dictionary<string, object>
            {
                { "units", units },
                { "sources", new[] { "stub" } },
                { "isd-stations", new[] { string.Format(CultureInfo.InvariantCulture, "stub-{0:0.00}-{1:0.00}", lat, lon) } },
            },
        });
    }

    private static double Temperature(double celsius, string units)
    {
        return Math.Round(units == "us" ? celsius * 9 / 5 + 32 : celsius, 2);
    }
}
