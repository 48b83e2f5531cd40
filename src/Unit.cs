/*
 * Stores the user's unit system, cached and persisted in PlayerPrefs under UnitKey with auto as
 * the default. It maps that choice to the code returned by Url and to the descriptions returned by
 * GetOptions.
 */
using UnityEngine;

public struct Unit
{
    private static readonly string[] Labels =
                { "Automatically select units based on geographic location.",
            "SI units.",
            "Same as SI units, except that windSpeed and windGust are in kilometers per hour.",
            "Same as SI units, except that nearestStormDistance and visibility are in miles, and windSpeed and windGust in miles per hour.",
            "Imperial units."};

    /// <summary>
    /// Entries follow Key order, so Key.ca (2) gives Urls[2], "ca"; each Key name equals its code.
    /// </summary>
    private static readonly string[] Urls = { "auto", "si","ca", "uk2", "us" };

    private static readonly string UnitKey = "UnitKey";
    private static readonly Unit.Key UnitDefault = Unit.Key.auto;

    internal enum Key
    {
        auto,
        si,
        ca,
        uk2,
        us,
        NotSet
    }

    private static Unit.Key current = Unit.Key.NotSet;

    internal static Unit.Key Current
    {
        get
        {
            // The first read loads the saved int, or 0 for auto when nothing is saved; later reads
            // use the cache.
            if (current == Unit.Key.NotSet)
            {
                current = (Unit.Key)PlayerPrefs.GetInt(UnitKey, (int)UnitDefault);
            }
            return current;
        }
        set
        {
            current = value;
            PlayerPrefs.SetInt(UnitKey, (int)value);
        }
    }

    internal static string Url
    {
        get { return Urls[(int)Current]; }
    }


    internal static System.Collections.Generic.List<string> GetOptions()
    {
        // Each call returns a new list, with the descriptions in Key order.
        System.Collections.Generic.List<string> labels = new System.Collections.Generic.List<string>();
        labels.AddRange(Labels);
        return labels;
    }
}
