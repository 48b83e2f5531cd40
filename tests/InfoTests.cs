/*
 * Pins the level, name, text, color and sprite each info type derives from a raw value, mostly at
 * the edges of its bands. Each case builds one value from one input and reads its fields; the
 * weather case takes the WeatherInfo component from a built scene and sends it Awake before any
 * lookup.
 */
using System.Linq;
using Xunit;

public class InfoTests
{
    [Theory]
    [InlineData(float.MinValue, 0, "New\nMoon")]
    [InlineData(0.0178571437f, 1, "Waxing\nCrescent")]
    [InlineData(0.25f, 7, "First\nQuarter")]
    [InlineData(0.5f, 14, "Full\nMoon")]
    [InlineData(0.75f, 21, "Third\nQuarter")]
    [InlineData(0.98f, 27, "Waning\nCrescent")]
    [InlineData(0.98214287f, 0, "New\nMoon")]
    public void MoonPhaseBands(float phase, int level, string name)
    {
        // Times 28, the edge phases show what they pin: 0.0178571437 gives 0.5 and expects level
        // 1, 0.98214287 gives 27.5 and expects level 0 again; float.MinValue also lands on New
        // Moon.
        var moon = new MoonInfo(phase);
        Assert.Equal(level, moon.level);
        Assert.Equal(name, moon.name);
    }

    [Theory]
    [InlineData(int.MinValue, "Unknown", 0.7529412f)]
    [InlineData(2, "2 Low", 0.56078434f)]
    [InlineData(3, "3 Medium", 0.9882353f)]
    [InlineData(7, "7 High", 0.99607843f)]
    [InlineData(8, "8 Very High", 0.9411765f)]
    [InlineData(11, "11 Extreme", 0.5372549f)]
    public void UvIndexBands(int uvIndex, string text, float red)
    {
        // int.MinValue, below every band, must read Unknown; only the red channel of the color is
        // compared.
        var uv = new UvInfo(uvIndex);
        Assert.Equal(text, uv.text);
        Assert.Equal(red, uv.color.r);
    }

    [Theory]
    [InlineData(11.24f, "N")]
    [InlineData(11.25f, "NNE")]
    [InlineData(348.74f, "NNW")]
    [InlineData(348.75f, "N")]
    public void WindBearingSectors(float bearing, string text)
    {
        // Cases straddle 11.25 degrees, half a 22.5-degree sector, at both ends of north; the
        // arrow's z rotation must be the bearing negated.
        var wind = new WindInfo(bearing);
        Assert.Equal(text, wind.bearingText);
        Assert.Equal(-bearing, wind.eulerAngles.z);
    }

    [Fact]
    public void WeatherIconsFallBackToClearDayAndRain()
    {
        var weatherInfo = Program.BuildScene("Oslo", 0, 0).OfType<WeatherInfo>().Single();
        Program.Send(new[] { weatherInfo }, "Awake");

        // Unknown or null names fall back to ClearDay and IconRain, and an unknown background
        // color must equal the clear-day one.
        Assert.Equal("Hail", weatherInfo.GetSprite("hail").name);
        Assert.Equal("ClearDay", weatherInfo.GetSprite(null).name);
        Assert.Equal("ClearDay", weatherInfo.GetSprite("meteor").name);
        Assert.Equal("IconSleet", weatherInfo.GetPrecipTypeSprite("sleet").name);
        Assert.Equal("IconRain", weatherInfo.GetPrecipTypeSprite(null).name);
        Assert.Equal(weatherInfo.GetBgColor("clear-day"), weatherInfo.GetBgColor("meteor"));
        Assert.NotEqual(weatherInfo.GetBgColor("clear-day"), weatherInfo.GetBgColor("snow"));
    }
}
