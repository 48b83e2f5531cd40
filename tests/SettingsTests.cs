/*
 * Checks that Unit, Language and Temperature give a default until a choice is saved, and that a
 * saved choice outlives resetting each cached static field to NotSet.
 */
using System.Globalization;
using System.Reflection;
using Xunit;

public class SettingsTests
{
    [Fact]
    public void UnitIsAutoUntilAChoiceIsSaved()
    {
        // Unit's cached field is private, so reflection clears it; with NotSet the getters must
        // report auto.
        var current = typeof(Unit).GetField("current", BindingFlags.Static | BindingFlags.NonPublic);
        current.SetValue(null, Unit.Key.NotSet);
        Assert.Equal(Unit.Key.auto, Unit.Current);
        Assert.Equal("auto", Unit.Url);

        Unit.Current = Unit.Key.uk2;
        current.SetValue(null, Unit.Key.NotSet);
        // The setter's uk2 must survive clearing the cache.
        Assert.Equal("uk2", Unit.Url);
    }

    [Fact]
    public void LanguageFollowsTheDeviceUntilAChoiceIsSaved()
    {
        var device = CultureInfo.CurrentUICulture;
        try
        {
            // The device UI culture drives the URL: zh-TW keeps its region, ka-GE falls back to
            // en, de-DE becomes de.
            foreach (var (culture, url) in new[] { ("zh-TW", "zh-tw"), ("ka-GE", "en"), ("de-DE", "de") })
            {
                CultureInfo.CurrentUICulture = new CultureInfo(culture);
                Language.current = Language.Key.NotSet;
                Assert.Equal(url, Language.Url);
            }

            Language.Current = Language.Key.French;
            Language.current = Language.Key.NotSet;
            Assert.Equal(Language.Key.French, Language.Current);
            Assert.Equal("fr", Language.Url);
        }
        finally
        {
            // Puts back the culture changed above so later tests see the device setting.
            CultureInfo.CurrentUICulture = device;
        }
    }

    [Fact]
    public void TemperatureWindowIsMaxMinUntilAChoiceIsSaved()
    {
        Temperature.current = Temperature.Key.NotSet;
        Assert.Equal(Temperature.Key.MaxMin, Temperature.Current);

        Temperature.Current = Temperature.Key.HighLow;
        Temperature.current = Temperature.Key.NotSet;
        Assert.Equal(Temperature.Key.HighLow, Temperature.Current);
    }
}
