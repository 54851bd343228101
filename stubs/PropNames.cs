// Stand-in for the game's prop (item) data, which is not available here. The game fills its own
// table from its data in its current language; here whoever plays the game's part fills this one.
using System.Collections.Generic;

/// <summary>
/// The game's unique prop names in its current language.
/// </summary>
public static class PropNames
{
    /// <summary>
    /// Prop id to unique name. An id with no entry has no name.
    /// </summary>
    public static readonly Dictionary<int, string> UniqueNames = new Dictionary<int, string>();
}
