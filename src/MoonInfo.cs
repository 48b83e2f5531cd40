/// <summary>
/// Maps a moon phase fraction from 0 to 1 onto one of 28 levels and an eight-way phase name for
/// display. The constructor first computes level by walking an ascending table of thresholds, then
/// derives name from that level, so level must be set first. Consecutive thresholds are about
/// 0.0357 apart. Level 0 covers both ends of the range, values below the first threshold and values
/// at or above the last, so the cycle wraps around. Each name contains a newline so the label shows
/// on two lines.
/// </summary>
internal struct MoonInfo
{
    private static readonly string MoonNameNewMoon = "New\nMoon";
    private static readonly string MoonNameWaxingCrescent = "Waxing\nCrescent";
    private static readonly string MoonNameFirstQuarter = "First\nQuarter";
    private static readonly string MoonNameWaxingGibbous = "Waxing\nGibbous";
    private static readonly string MoonNameFullMoon = "Full\nMoon";
    private static readonly string MoonNameWaningGibbous = "Waning\nGibbous";
    private static readonly string MoonNameThirdQuarter = "Third\nQuarter";
    private static readonly string MoonNameWaningCrescent = "Waning\nCrescent";

    /// <summary>
    /// Must stay ascending, because GetMoonLevel returns at the first threshold the phase falls
    /// below.
    /// </summary>
    private static readonly float Threshold00 = 0.0178571437f;
    private static readonly float Threshold01 = 0.05357143f;
    private static readonly float Threshold02 = 0.08928572f;
    private static readonly float Threshold03 = 0.125f;
    private static readonly float Threshold04 = 0.16071428f;
    private static readonly float Threshold05 = 0.19642857f;
    private static readonly float Threshold06 = 0.23214285f;
    private static readonly float Threshold07 = 0.26785713f;
    private static readonly float Threshold08 = 0.30357143f;
    private static readonly float Threshold09 = 0.3392857f;
    private static readonly float Threshold10 = 0.375f;
    private static readonly float Threshold11 = 0.4107143f;
    private static readonly float Threshold12 = 0.44642857f;
    private static readonly float Threshold13 = 0.48214287f;
    private static readonly float Threshold14 = 0.51785713f;
    private static readonly float Threshold15 = 0.5535714f;
    private static readonly float Threshold16 = 0.58928573f;
    private static readonly float Threshold17 = 0.625f;
    private static readonly float Threshold18 = 0.66071427f;
    private static readonly float Threshold19 = 0.6964286f;
    private static readonly float Threshold20 = 0.73214287f;
    private static readonly float Threshold21 = 0.76785713f;
    private static readonly float Threshold22 = 0.8035714f;
    private static readonly float Threshold23 = 0.83928573f;
    private static readonly float Threshold24 = 0.875f;
    private static readonly float Threshold25 = 0.91071427f;
    private static readonly float Threshold26 = 0.9464286f;
    private static readonly float Threshold27 = 0.98214287f;

    /// <summary>
    /// : this() zero-initializes the auto-property backing fields, which the struct constructor
    /// needs before it may assign them through their setters.
    /// </summary>
    internal MoonInfo(float moonPhase) : this()
    {
        level = GetMoonLevel(moonPhase);
        name = GetMoonName(level);
    }

    internal int level
    {
        get; private set;
    }

    internal string name
    {
        get; private set;
    }

    /// <summary>
    /// Levels 7, 14 and 21 are the only single-level phases, and each of the other names spans six
    /// levels. The default branch sends any level outside 0 to 27 to New Moon.
    /// </summary>
    string GetMoonName(int moonLevel)
    {
        switch (moonLevel)
        {
            case 0:
            default:
                return MoonNameNewMoon;
            case 1:
            case 2:
            case 3:
            case 4:
            case 5:
            case 6:
                return MoonNameWaxingCrescent;
            case 7:
                return MoonNameFirstQuarter;
            case 8:
            case 9:
            case 10:
            case 11:
            case 12:
            case 13:
                return MoonNameWaxingGibbous;
            case 14:
                return MoonNameFullMoon;
            case 15:
            case 16:
            case 17:
            case 18:
            case 19:
            case 20:
                return MoonNameWaningGibbous;
            case 21:
                return MoonNameThirdQuarter;
            case 22:
            case 23:
            case 24:
            case 25:
            case 26:
            case 27:
                return MoonNameWaningCrescent;
        }
    }

    /// <summary>
    /// Example: 0.25 is not below Threshold06 (0.23214285) but is below Threshold07, giving 7,
    /// First Quarter. Likewise 0.5 gives 14, Full Moon, and 0.75 gives 21, Third Quarter. Negative
    /// input, including the float.MinValue sentinel, returns 0 at the first check.
    /// </summary>
    int GetMoonLevel(float moonPhase)
    {
        if (moonPhase < Threshold00) return 0;
        if (moonPhase < Threshold01) return 1;
        if (moonPhase < Threshold02) return 2;
        if (moonPhase < Threshold03) return 3;
        if (moonPhase < Threshold04) return 4;
        if (moonPhase < Threshold05) return 5;
        if (moonPhase < Threshold06) return 6;
        if (moonPhase < Threshold07) return 7;
        if (moonPhase < Threshold08) return 8;
        if (moonPhase < Threshold09) return 9;
        if (moonPhase < Threshold10) return 10;
        if (moonPhase < Threshold11) return 11;
        if (moonPhase < Threshold12) return 12;
        if (moonPhase < Threshold13) return 13;
        if (moonPhase < Threshold14) return 14;
        if (moonPhase < Threshold15) return 15;
        if (moonPhase < Threshold16) return 16;
        if (moonPhase < Threshold17) return 17;
        if (moonPhase < Threshold18) return 18;
        if (moonPhase < Threshold19) return 19;
        if (moonPhase < Threshold20) return 20;
        if (moonPhase < Threshold21) return 21;
        if (moonPhase < Threshold22) return 22;
        if (moonPhase < Threshold23) return 23;
        if (moonPhase < Threshold24) return 24;
        if (moonPhase < Threshold25) return 25;
        if (moonPhase < Threshold26) return 26;
        if (moonPhase < Threshold27) return 27;
        // Phases at or above Threshold27 wrap to level 0, as does NaN, which fails every
        // comparison.
        return 0;
    }
}
