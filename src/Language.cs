/*
 * Holds the app's language choice. Key ordinals index two parallel 39-entry tables, one of display
 * labels and one of language codes. Current resolves the choice once, preferring a value stored in
 * PlayerPrefs and otherwise mapping the device's system language. The setter updates the cached
 * value and persists it, Url turns the current choice into its code, and GetOptions hands out the
 * labels in Key order.
 */
using UnityEngine;

struct Language
{
    /// <summary>
    /// Index i is the label of Key value i, so entries must keep the enum's order; there are 39,
    /// one for each Key except NotSet.
    /// </summary>
    private static readonly string[] Labels =
        { "Azerbaijani", "Belarusian", "Bulgarian", "Bosnian", "Catalan", "Czech", "Danish", "German", "Greek", "English", "Spanish",
            "Estonian", "Finnish", "French", "Croatian", "Hungarian", "Indonesian", "Icelandic", "Italian", "Japanese", "Georgian",
            "Korean", "Cornish", "Norwegian Bokmål", "Dutch", "Polish", "Portuguese", "Romanian", "Russian", "Slovak", "Slovenian", "Serbian",
            "Swedish", "Tetum", "Turkish", "Ukrainian", "Igpay Atinlay", "Simplified Chinese", "Traditional Chinese" };

    /// <summary>
    /// Codes follow the same order as Labels and Key. For example, Key.English is 9, so Url gives
    /// Urls[9], "en".
    /// </summary>
    private static readonly string[] Urls =
        { "az", "be", "bg", "bs", "ca", "cs", "da", "de", "el", "en", "es",
            "et", "fi", "fr", "hr", "hu", "id", "is", "it", "ja", "ka",
            "ko", "kw", "nb", "nl", "pl", "pt", "ro", "ru", "sk", "sl", "sr",
            "sv", "tet", "tr", "uk", "x-pig-latin", "zh", "zh-tw" };

    private static readonly string LanguageKey = "LanguageKey";
    private static readonly Key LanguageDefault = Key.English;

    internal static Key Current
    {
        get
        {
            // The cached field starts as NotSet, so the first read resolves the language and later
            // reads return the cache without touching PlayerPrefs.
            if (current == Key.NotSet)
            {
                int key = (int) LanguageDefault;
                // Only system languages with a case here are picked up automatically. Azerbaijani,
                // Bosnian, Georgian, Cornish, Serbian, Tetum and IgpayAtinlay have no case and are
                // reached only through the setter or a stored value. SerboCroatian maps to
                // Croatian, Norwegian to NorwegianBokmål, and both Chinese and ChineseSimplified
                // to SimplifiedChinese.
                switch (Application.systemLanguage)
                {
                case SystemLanguage.Belarusian:
                    key = (int) Key.Belarusian;
                    break;
                case SystemLanguage.Bulgarian:
                    key = (int) Key.Bulgarian;
                    break;
                case SystemLanguage.Catalan:
                    key = (int) Key.Catalan;
                    break;
                case SystemLanguage.Czech:
                    key = (int) Key.Czech;
                    break;
                case SystemLanguage.Danish:
                    key = (int) Key.Danish;
                    break;
                case SystemLanguage.German:
                    key = (int) Key.German;
                    break;
                case SystemLanguage.Greek:
                    key = (int) Key.Greek;
                    break;
                case SystemLanguage.English:
                    key = (int) Key.English;
                    break;
                case SystemLanguage.Spanish:
                    key = (int) Key.Spanish;
                    break;
                case SystemLanguage.Estonian:
                    key = (int) Key.Estonian;
                    break;
                case SystemLanguage.Finnish:
                    key = (int) Key.Finnish;
                    break;
                case SystemLanguage.French:
                    key = (int) Key.French;
                    break;
                case SystemLanguage.SerboCroatian:
                    key = (int) Key.Croatian;
                    break;
                case SystemLanguage.Hungarian:
                    key = (int) Key.Hungarian;
                    break;
                case SystemLanguage.Indonesian:
                    key = (int) Key.Indonesian;
                    break;
                case SystemLanguage.Icelandic:
                    key = (int) Key.Icelandic;
                    break;
                case SystemLanguage.Italian:
                    key = (int) Key.Italian;
                    break;
                case SystemLanguage.Japanese:
                    key = (int) Key.Japanese;
                    break;
                case SystemLanguage.Korean:
                    key = (int) Key.Korean;
                    break;
                case SystemLanguage.Norwegian:
                    key = (int) Key.NorwegianBokmål;
                    break;
                case SystemLanguage.Dutch:
                    key = (int) Key.Dutch;
                    break;
                case SystemLanguage.Polish:
                    key = (int) Key.Polish;
                    break;
                case SystemLanguage.Portuguese:
                    key = (int) Key.Portuguese;
                    break;
                case SystemLanguage.Romanian:
                    key = (int) Key.Romanian;
                    break;
                case SystemLanguage.Russian:
                    key = (int) Key.Russian;
                    break;
                case SystemLanguage.Slovak:
                    key = (int) Key.Slovak;
                    break;
                case SystemLanguage.Slovenian:
                    key = (int) Key.Slovenian;
                    break;
                case SystemLanguage.Swedish:
                    key = (int) Key.Swedish;
                    break;
                case SystemLanguage.Turkish:
                    key = (int) Key.Turkish;
                    break;
                case SystemLanguage.Ukrainian:
                    key = (int) Key.Ukrainian;
                    break;
                case SystemLanguage.Chinese:
                case SystemLanguage.ChineseSimplified:
                    key = (int) Key.SimplifiedChinese;
                    break;
                case SystemLanguage.ChineseTraditional:
                    key = (int) Key.TraditionalChinese;
                    break;
                // A system language without a case, such as Arabic, gets English.
                default:
                    key = (int) Key.English;
                    break;
                }
                // The system-derived key is only the fallback, because a value saved earlier under
                // LanguageKey takes priority. For example, a French device with nothing saved
                // resolves to French (13), but one that saved 9 gets English.
                current = (Key)PlayerPrefs.GetInt(LanguageKey, key);
            }
            return current;
        }
        set
        {
            // Writing the cache and PlayerPrefs together keeps later reads in this session in step
            // with what the next launch will load.
            current = value;
            PlayerPrefs.SetInt(LanguageKey, (int)value);
        }
    }

    internal static string Url
    {
        // Reading Url triggers Current's lazy resolution if it has not happened yet.
        get { return Urls[(int) Current]; }
    }

    /// <summary>
    /// Ordinals 0 to 38 line up with Labels and Urls. NotSet comes last, so it has no table entry
    /// and serves only as the unresolved marker for the cache.
    /// </summary>
    internal enum Key
    {
        Azerbaijani,
        Belarusian,
        Bulgarian,
        Bosnian,
        Catalan,
        Czech,
        Danish,
        German,
        Greek,
        English,
        Spanish,
        Estonian,
        Finnish,
        French,
        Croatian,
        Hungarian,
        Indonesian,
        Icelandic,
        Italian,
        Japanese,
        Georgian,
        Korean,
        Cornish,
        NorwegianBokmål,
        Dutch,
        Polish,
        Portuguese,
        Romanian,
        Russian,
        Slovak,
        Slovenian,
        Serbian,
        Swedish,
        Tetum,
        Turkish,
        Ukrainian,
        IgpayAtinlay,
        SimplifiedChinese,
        TraditionalChinese,
        NotSet
    }

    internal static System.Collections.Generic.List<string> GetOptions()
    {
        // Each call returns a new list, so callers may change it without affecting Labels.
        System.Collections.Generic.List<string> labels = new System.Collections.Generic.List<string>();
        labels.AddRange(Labels);
        return labels;
    }

    /// <summary>
    /// Cache behind Current; NotSet means the language has not been resolved yet.
    /// </summary>
    internal static Key current = Key.NotSet;

}
