/*
 * Turns a wind bearing in degrees into a rotation for a direction arrow and into one of sixteen
 * compass labels.
 */
using UnityEngine;

internal struct WindInfo
{
    private static readonly string N = "N";
    private static readonly string NNE = "NNE";
    private static readonly string NE = "NE";
    private static readonly string ENE = "ENE";
    private static readonly string E = "E";
    private static readonly string ESE = "ESE";
    private static readonly string SE = "SE";
    private static readonly string SSE = "SSE";
    private static readonly string S = "S";
    private static readonly string SSW = "SSW";
    private static readonly string SW = "SW";
    private static readonly string WSW = "WSW";
    private static readonly string W = "W";
    private static readonly string WNW = "WNW";
    private static readonly string NW = "NW";
    private static readonly string NNW = "NNW";

    /// <summary>
    /// Z is negated because a positive Z rotation in Unity turns counterclockwise, while bearings
    /// grow clockwise. Example: bearing 90 gives z = -90 and the label "E".
    /// </summary>
    internal WindInfo(float windBearing) : this()
    {
        eulerAngles = new Vector3(0f, 0f, -windBearing);
        bearingText = GetBearingText(windBearing);
    }

    internal Vector3 eulerAngles
    {
        get; private set;
    }

    internal string bearingText
    {
        get; private set;
    }

    /// <summary>
    /// Sixteen sectors 22.5° wide, each centered on its compass point, so N spans 348.75° to
    /// 11.25°. Example: 200° is not below 191.25 but is below 213.75, giving "SSW".
    /// </summary>
    string GetBearingText(float windBearing)
    {
        if (windBearing < 11.25f)
            return N;

        if (windBearing < 33.75f)
            return NNE;

        if (windBearing < 56.25f)
            return NE;

        if (windBearing < 78.75f)
            return ENE;

        if (windBearing < 101.25f)
            return E;

        if (windBearing < 123.75f)
            return ESE;

        if (windBearing < 146.25f)
            return SE;

        if (windBearing < 168.75f)
            return SSE;

        if (windBearing < 191.25f)
            return S;

        if (windBearing < 213.75f)
            return SSW;

        if (windBearing < 236.25f)
            return SW;

        if (windBearing < 258.75f)
            return WSW;

        if (windBearing < 281.25f)
            return W;

        if (windBearing < 303.75f)
            return WNW;

        if (windBearing < 326.25f)
            return NW;

        if (windBearing < 348.75f)
            return NNW;

        // Bearings of 348.75° and above wrap back to N. Negative values, including the
        // float.MinValue sentinel, already returned N at the first check.
        return N;
    }
}
