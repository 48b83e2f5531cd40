/*
 * Turns a UV index into a display color and a label such as "7 High". It uses five bands plus an
 * Unknown case for the int.MinValue sentinel that Datum.uvIndex starts at.
 */
using UnityEngine;

internal struct UvInfo
{
    /// <summary>
    /// Matches the Datum.uvIndex default, so a missing index shows as "Unknown" rather than as a
    /// number.
    /// </summary>
    private const int NoValue = int.MinValue;

    private static readonly string UvInfoUnknown = "Unknown";
    private static readonly string UvInfoLow = "Low";
    private static readonly string UvInfoMedium = "Medium";
    private static readonly string UvInfoHigh = "High";
    private static readonly string UvInfoVeryHigh = "Very High";
    private static readonly string UvInfoExtreme = "Extreme";

    internal UvInfo(int uvIndex)
    {
        switch (uvIndex)
        {
            case NoValue:
                color = new Color(0.7529412f, 0.7529412f, 0.7529412f, 1f);
                text = UvInfoUnknown;
                break;
            case 0:
            case 1:
            case 2:
                color = new Color(0.56078434f, 0.76862746f, 0.29411766f, 1f);
                // Example: 2 gives "2 Low"; the number always comes before the band name.
                text = FennonixStringBuilder.Join(uvIndex, FennonixStringBuilder.Space, UvInfoLow);
                break;
            case 3:
            case 4:
            case 5:
                color = new Color(0.9882353f, 0.6901961f, 0.3019608f, 1f);
                text = FennonixStringBuilder.Join(uvIndex, FennonixStringBuilder.Space, UvInfoMedium);
                break;
            case 6:
            case 7:
                color = new Color(0.99607843f, 0.5764706f, 0.19215687f, 1f);
                text = FennonixStringBuilder.Join(uvIndex, FennonixStringBuilder.Space, UvInfoHigh);
                break;
            case 8:
            case 9:
            case 10:
                color = new Color(0.9411765f, 0.35686275f, 0.20784314f, 1f);
                text = FennonixStringBuilder.Join(uvIndex, FennonixStringBuilder.Space, UvInfoVeryHigh);
                break;
            // Catches 11 and above, and also any negative index other than the sentinel.
            default:
                color = new Color(0.5372549f, 0.33333334f, 0.7294118f, 1f);
                text = FennonixStringBuilder.Join(uvIndex, FennonixStringBuilder.Space, UvInfoExtreme);
                break;
        }
    }

    internal Color color
    {
        get; private set;
    }

    internal string text
    {
        get; private set;
    }
}
