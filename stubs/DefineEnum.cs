// Stand-in for the game's DefineEnum class, which the mod gets from the game it runs inside and
// which is not available here. Only the level values that the route code names are listed.

/// <summary>
/// The game's enumerations used by the route code.
/// </summary>
public class DefineEnum
{
    /// <summary>
    /// The game's levels.
    /// </summary>
    public enum GAMEINFO_MIS
    {
        MAS1,
        MAS2,
        MAS3,
        MAS4,
        MAS5,
        MAS6,
        MAS7,
        MAS8,
        MAS9,
        CANCER,
        CORONA,
        CYGNUS,
        ETERNAL1,
        ETERNAL2,
        ETERNAL3,
        GEMINI,
        MTM,
        NORTH_STAR,
        PISCES,
        TAURUS,
        URSA,
        VIRGO
    }
}
