/*
 * Adds a Simple/Detailed toggle on top of ToggleManager, which stores the value, handles clicks
 * and refreshes the button. Awake loads both sprites from the atlas before ToggleManager's Start
 * first refreshes the button. The overrides supply the stored key, the default, the mode count,
 * and the label and sprite for the next mode.
 */
using System;
using UnityEngine;
using UnityEngine.U2D;

internal class GranularityManager : ToggleManager
{
    #region Sprite

    [SerializeField] private SpriteAtlas OtherAtlas;

    private Sprite GranularitySimple;

    private Sprite GranularityDetailed;

    private static readonly string SpriteNameGranularitySimple = "GranularitySimple";

    private static readonly string SpriteNameGranularityDetailed = "GranularityDetailed";

    #endregion

    #region Unity Message | 訊息

    private void Awake()
    {
        GranularitySimple = OtherAtlas.GetSprite(SpriteNameGranularitySimple);
        GranularityDetailed = OtherAtlas.GetSprite(SpriteNameGranularityDetailed);
    }

    #endregion

    #region ToggleManager

    private static readonly string Key = "Granularity";

    internal enum ModeType
    {
        Simple,
        Detailed
    }

    internal ModeType Mode
    {
        get { return (ModeType) Val; }
        set { Val = (int) value; }
    }

    protected override int GetDefault()
    {
        return (int) ModeType.Simple;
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
        // Names the mode a click will select: in Simple (0) with two modes, GetNextVal returns 1,
        // giving "Detailed".
        return Enum.GetName(typeof(ModeType), GetNextVal());
    }

    protected override Sprite GetSprite()
    {
        switch ((ModeType) GetNextVal())
        {
            case ModeType.Simple:
            // Any value outside the enum falls back to the Simple sprite.
            default:
                return GranularitySimple;

            case ModeType.Detailed:
                return GranularityDetailed;
        }
    }

    #endregion
}
