/*
 * Stores the user's choice of daily temperature pair, MaxMin or HighLow. The choice is cached in a
 * static field, persisted in PlayerPrefs under TemperatureKey and defaults to MaxMin. GetOptions
 * returns the two labels in Key order.
 */
using UnityEngine;

internal struct Temperature
{
    internal enum Key
    {
        MaxMin,
        HighLow,
        NotSet
    }

    /// <summary>
    /// Labels[0] describes MaxMin and Labels[1] describes HighLow, each giving the time windows its
    /// highest and lowest values cover.
    /// </summary>
    private static readonly string[] Labels =
                { "Highest:Between 12AM and 12AM\nLowest:Between 12AM and 12AM"
                    , "Highest:Between 7AM and 7PM\nLowest:Between 7PM and 7AM" };

    private static readonly string TemperatureKey = "TemperatureKey";
    private static readonly Key TemperatureDefault = Key.MaxMin;

    internal static Key Current
    {
        get
        {
            if (current == Key.NotSet)
            {
                current = (Key)PlayerPrefs.GetInt(TemperatureKey, (int)TemperatureDefault);
            }
            return current;
        }
        set
        {
            current = value;
            PlayerPrefs.SetInt(TemperatureKey, (int)value);
        }
    }

    internal static System.Collections.Generic.List<string> GetOptions()
    {
        System.Collections.Generic.List<string> labels = new System.Collections.Generic.List<string>();
        labels.AddRange(Labels);
        return labels;
    }

    internal static Key current = Key.NotSet;
}
