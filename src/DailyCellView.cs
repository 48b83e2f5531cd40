/*
 * Fills one row of the daily forecast list from a single DarkSky daily datum. Each field becomes
 * text, a sprite, a color or a rotation through the DarkSky, WeatherInfo, WindInfo and UvInfo
 * helpers. Which temperature pair is shown depends on the Temperature setting, and the texts are
 * written only in SetData, so a row shows a changed setting only once SetData runs again.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class DailyCellView : WeatherScrollerCellView
{
    [SerializeField]
    private TextMeshProUGUI HumidityText = default;

    [SerializeField]
    private Image PrecipProbabilityIcon = default;
    [SerializeField]
    private TextMeshProUGUI PrecipProbabilityText = default;

    [SerializeField]
    private Image PrecipIntensityIcon = default;
    [SerializeField]
    private TextMeshProUGUI PrecipIntensityText = default;

    [SerializeField]
    private TextMeshProUGUI TemperatureHighText = default;

    [SerializeField]
    private TextMeshProUGUI TemperatureLowText = default;

    [SerializeField]
    private TextMeshProUGUI DateTimeText = default;

    [SerializeField]
    private Transform WindArrow = default;
    [SerializeField]
    private TextMeshProUGUI WindBearingText = default;

    [SerializeField]
    private TextMeshProUGUI WindSpeedText = default;

    [SerializeField]
    private Ticker SummaryTicker = default;

    [SerializeField]
    private TextMeshProUGUI UvIndexText = default;
    [SerializeField]
    private Image UvIndexColor = default;

    [SerializeField]
    private Image IconImage = default;

    internal override void SetData(DarkSky.Datum data)
    {

        // MaxMin shows temperatureMax and temperatureMin, and HighLow shows temperatureHigh and
        // temperatureLow, matching the Temperature labels. Any other value, such as NotSet, sets
        // neither text, so both keep whatever an earlier datum wrote.
        switch (Temperature.Current)
        {
            case Temperature.Key.MaxMin:
                TemperatureHighText.text = DarkSky.Temperature2String(data.temperatureMax);
                TemperatureLowText.text = DarkSky.Temperature2String(data.temperatureMin);
                break;
            case Temperature.Key.HighLow:
                TemperatureHighText.text = DarkSky.Temperature2String(data.temperatureHigh);
                TemperatureLowText.text = DarkSky.Temperature2String(data.temperatureLow);
                break;
        }

        DateTimeText.text = DarkSky.UnixTime2DailyDateString(data.time);

        // Both precipitation icons come from precipType, so the probability and intensity rows
        // show the same sprite.
        PrecipProbabilityIcon.sprite = WeatherInfo.Instance.GetPrecipTypeSprite(data.precipType);
        PrecipProbabilityText.text = DarkSky.Percentage2String( data.precipProbability);

        PrecipIntensityIcon.sprite = WeatherInfo.Instance.GetPrecipTypeSprite(data.precipType);
        PrecipIntensityText.text = DarkSky.PrecipIntensity2String(data.precipIntensity);

        HumidityText.text = DarkSky.Percentage2String(data.humidity);

        // WindInfo turns windBearing into an arrow rotation and a text label; it is built once and
        // used for both.
        WindInfo windInfo = new WindInfo(data.windBearing);
        WindArrow.eulerAngles = windInfo.eulerAngles;
        WindBearingText.text = windInfo.bearingText;

        WindSpeedText.text = DarkSky.Wind2String(data.windSpeed);
        SummaryTicker.text = data.summary;

        // UvInfo gives both the label and the color from the same uvIndex value.
        UvInfo uvInfo = new UvInfo(data.uvIndex);
        UvIndexText.text = uvInfo.text;
        UvIndexColor.color = uvInfo.color;

        IconImage.sprite = WeatherInfo.Instance.GetSprite(data.icon);
    }
}
