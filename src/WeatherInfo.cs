/*
 * Scene component that turns forecast icon and precipType strings into sprites from an assigned
 * SpriteAtlas and into background colors. Awake publishes the component through the static
 * Instance and looks up every sprite once by name. Callers should use Instance only after Awake
 * and must handle null after OnDestroy. GetSprite and GetBgColor share one set of icon keys and
 * one fallback: an unknown or null icon gives the clear-day sprite and color. GetPrecipTypeSprite
 * uses its own keys and falls back to rain.
 */
using UnityEngine;
using UnityEngine.U2D;

class WeatherInfo : MonoBehaviour
{
    /// <summary>
    /// Set in Awake and cleared in OnDestroy; if more than one instance is alive, the most recent
    /// Awake wins.
    /// </summary>
    internal static WeatherInfo Instance
    {
        get; private set;
    }

    /// <summary>
    /// Assigned in the Inspector. Awake reads from it, so it must not be left empty.
    /// </summary>
    [SerializeField]
    SpriteAtlas WeatherAtlas;

    /// <summary>
    /// Background colors, keyed by the same icon strings as the sprites.
    /// </summary>
    static readonly Color ClearDayColor = new Color(0.07058824f, 0.43137255f, 0.7921569f);
    static readonly Color ClearNightColor = new Color(0.08627451f, 0.39215687f, 0.6745098f);
    static readonly Color RainColor = new Color(0.23529412f, 0.4509804f, 0.38039216f);
    static readonly Color SnowColor = new Color(0.4f, 0.32156864f, 0.56078434f);
    static readonly Color SleetColor = new Color(0.1764706f, 0.36078432f, 0.29411766f);
    static readonly Color WindColor = new Color(0.15294118f, 0.2f, 0.05882353f);
    static readonly Color FogColor = new Color(0.0627451f, 0.13333334f, 0.15686275f);
    static readonly Color CloudyColor = new Color(0.39607844f, 0.4862745f, 0.6f);
    static readonly Color PartlyCloudyDayColor = new Color(0.08627451f, 0.54901963f, 0.8509804f);
    static readonly Color PartlyCloudyNightColor = new Color(0.35686275f, 0.3372549f, 0.4745098f);
    static readonly Color HailColor = new Color(0.30588236f, 0.4862745f, 0.22745098f);
    static readonly Color ThunderstormColor = new Color(0.3647059f, 0.4117647f, 0.19607843f);
    static readonly Color TornadoColor = new Color(0.14901961f, 0.17254902f, 0.1764706f);

    /// <summary>
    /// Filled in Awake; every sprite field is null until then.
    /// </summary>
    Sprite ClearDaySprite;
    Sprite ClearNightSprite;
    Sprite RainSprite;
    Sprite SnowSprite;
    Sprite SleetSprite;
    Sprite WindSprite;
    Sprite FogSprite;
    Sprite CloudySprite;
    Sprite PartlyCloudyDaySprite;
    Sprite PartlyCloudyNightSprite;
    Sprite HailSprite;
    Sprite ThunderstormSprite;
    Sprite TornadoSprite;
    Sprite PrecipTypeRainSprite;
    Sprite PrecipTypeSnowSprite;
    Sprite PrecipTypeSleetSprite;

    /// <summary>
    /// Must match the sprite names packed in WeatherAtlas. Renaming a sprite in the atlas requires
    /// changing the matching string here.
    /// </summary>
    private static readonly string SpriteNameClearDay = "ClearDay";
    private static readonly string SpriteNameClearNight = "ClearNight";
    private static readonly string SpriteNameRain = "Rain";
    private static readonly string SpriteNameSnow = "Snow";
    private static readonly string SpriteNameSleet = "Sleet";
    private static readonly string SpriteNameWind = "Wind";
    private static readonly string SpriteNameFog = "Fog";
    private static readonly string SpriteNameCloudy = "Cloudy";
    private static readonly string SpriteNamePartlyCloudyDay = "PartlyCloudyDay";
    private static readonly string SpriteNamePartlyCloudyNight = "PartlyCloudyNight";
    private static readonly string SpriteNameHail = "Hail";
    private static readonly string SpriteNameThunderstorm = "Thunderstorm";
    private static readonly string SpriteNameTornado = "Tornado";
    private static readonly string SpriteNameIconRain = "IconRain";
    private static readonly string SpriteNameIconSnow = "IconSnow";
    private static readonly string SpriteNameIconSleet = "IconSleet";

    /// <summary>
    /// Values of Datum.precipType. Some share spelling with icon keys, but a separate switch
    /// matches them.
    /// </summary>
    private const string PrecipTypeRain = "rain";
    private const string PrecipTypeSnow = "snow";
    private const string PrecipTypeSleet = "sleet";

    /// <summary>
    /// Values of the icon field in Data and Datum. String switches compare exactly and
    /// case-sensitively, so "Rain" would fall to the default.
    /// </summary>
    private const string IconClearDay = "clear-day";
    private const string IconClearNight = "clear-night";
    private const string IconRain = "rain";
    private const string IconSnow = "snow";
    private const string IconSleet = "sleet";
    private const string IconWind = "wind";
    private const string IconFog = "fog";
    private const string IconCloudy = "cloudy";
    private const string IconPartlyCloudyDay = "partly-cloudy-day";
    private const string IconPartlyCloudyNight = "partly-cloudy-night";
    private const string IconHail = "hail";
    private const string IconThunderstorm = "thunderstorm";
    private const string IconTornado = "tornado";

    void Awake()
    {
        Instance = this;

        // Each sprite is fetched once here, so the getters below are plain switches with no atlas
        // lookup per call.
        ClearDaySprite = WeatherAtlas.GetSprite(SpriteNameClearDay);
        ClearNightSprite = WeatherAtlas.GetSprite(SpriteNameClearNight);
        RainSprite = WeatherAtlas.GetSprite(SpriteNameRain);
        SnowSprite = WeatherAtlas.GetSprite(SpriteNameSnow);
        SleetSprite = WeatherAtlas.GetSprite(SpriteNameSleet);
        WindSprite = WeatherAtlas.GetSprite(SpriteNameWind);
        FogSprite = WeatherAtlas.GetSprite(SpriteNameFog);
        CloudySprite = WeatherAtlas.GetSprite(SpriteNameCloudy);
        PartlyCloudyDaySprite = WeatherAtlas.GetSprite(SpriteNamePartlyCloudyDay);
        PartlyCloudyNightSprite = WeatherAtlas.GetSprite(SpriteNamePartlyCloudyNight);
        HailSprite = WeatherAtlas.GetSprite(SpriteNameHail);
        ThunderstormSprite = WeatherAtlas.GetSprite(SpriteNameThunderstorm);
        TornadoSprite = WeatherAtlas.GetSprite(SpriteNameTornado);
        PrecipTypeRainSprite = WeatherAtlas.GetSprite(SpriteNameIconRain);
        PrecipTypeSnowSprite = WeatherAtlas.GetSprite(SpriteNameIconSnow);
        PrecipTypeSleetSprite = WeatherAtlas.GetSprite(SpriteNameIconSleet);
    }

    void OnDestroy()
    {
        Instance = null;
    }

    /// <summary>
    /// A null or unrecognized precipType returns the rain icon, so an entry with no type still
    /// shows a rain symbol.
    /// </summary>
    internal Sprite GetPrecipTypeSprite(string precipType)
    {
        switch (precipType)
        {
            case PrecipTypeRain:
            default:
                return PrecipTypeRainSprite;
            case PrecipTypeSnow:
                return PrecipTypeSnowSprite;
            case PrecipTypeSleet:
                return PrecipTypeSleetSprite;
        }
    }

    /// <summary>
    /// A null or unknown icon returns the clear-day sprite through the default label, which shares
    /// the first case.
    /// </summary>
    internal Sprite GetSprite(string icon)
    {
        switch (icon)
        {
            case IconClearDay:
            default:
                return ClearDaySprite;
            case IconClearNight:
                return ClearNightSprite;
            case IconRain:
                return RainSprite;
            case IconSnow:
                return SnowSprite;
            case IconSleet:
                return SleetSprite;
            case IconWind:
                return WindSprite;
            case IconFog:
                return FogSprite;
            case IconCloudy:
                return CloudySprite;
            case IconPartlyCloudyDay:
                return PartlyCloudyDaySprite;
            case IconPartlyCloudyNight:
                return PartlyCloudyNightSprite;
            case IconHail:
                return HailSprite;
            case IconThunderstorm:
                return ThunderstormSprite;
            case IconTornado:
                return TornadoSprite;
        }
    }

    /// <summary>
    /// Mirrors GetSprite case by case so each icon's sprite and background stay paired; a new icon
    /// needs adding to both switches.
    /// </summary>
    internal Color GetBgColor(string icon)
    {
        switch (icon)
        {
            case IconClearDay:
            default:
                return ClearDayColor;
            case IconClearNight:
                return ClearNightColor;
            case IconRain:
                return RainColor;
            case IconSnow:
                return SnowColor;
            case IconSleet:
                return SleetColor;
            case IconWind:
                return WindColor;
            case IconFog:
                return FogColor;
            case IconCloudy:
                return CloudyColor;
            case IconPartlyCloudyDay:
                return PartlyCloudyDayColor;
            case IconPartlyCloudyNight:
                return PartlyCloudyNightColor;
            case IconHail:
                return HailColor;
            case IconThunderstorm:
                return ThunderstormColor;
            case IconTornado:
                return TornadoColor;
        }
    }
}
