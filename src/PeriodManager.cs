/*
 * Adds an Hourly/Daily toggle on top of ToggleManager, which stores the value, handles clicks and
 * refreshes the button. Awake loads both sprites from the atlas before ToggleManager's Start first
 * refreshes the button. The overrides supply the stored key, the Hourly default, the mode count
 * and the next mode's label and sprite.
 */
using System;
using UnityEngine;
using UnityEngine.U2D;

internal class PeriodManager : ToggleManager
{
    #region Sprite

    [SerializeField] private SpriteAtlas OtherAtlas;

    private Sprite PeriodHourly;

    private Sprite PeriodDaily;

    private static readonly string SpriteNamePeriodHourly = "PeriodHourly";

    private static readonly string SpriteNamePeriodDaily = "PeriodDaily";

    #endregion

    #region Unity Message | 訊息

    private void Awake()
    {
        PeriodHourly = OtherAtlas.GetSprite(SpriteNamePeriodHourly);
        PeriodDaily = OtherAtlas.GetSprite(SpriteNamePeriodDaily);
    }

    #endregion

    #region ToggleManager

    private static readonly string Key = "Period";

    internal enum ModeType
    {
        Hourly,
        Daily
    }

    internal ModeType Mode
    {
        get { return (ModeType) Val; }
        set { Val = (int) value; }
    }

    protected override int GetDefault()
    {
        return (int) ModeType.Hourly;
    }

    protected override string GetKey()
    {
        return Key;
    }

    protected override int GetSize()
    {
        return Enum.GetValues(typeof(ModeType)).Length;
    }

    protected override string GetLabel()
    {
        // In Daily (1), GetNextVal wraps to 0, so the label reads "Hourly".
        return Enum.GetName(typeof(ModeType), GetNextVal());
    }

    protected override Sprite GetSprite()
    {
        switch ((ModeType) GetNextVal())
        {
            case ModeType.Hourly:
            // Unexpected stored values fall back to the Hourly sprite.
            default:
                return PeriodHourly;

            case ModeType.Daily:
                return PeriodDaily;
        }
    }

    #endregion
}
