namespace PMod
{
    /// <summary>
    /// Text the mod takes from the game.
    /// </summary>
    public static class PModStrings
    {
        /// <summary>
        /// Returns the unique name of the prop with this id in the game's current language, or an
        /// empty string when the game has no name for it.
        /// </summary>
        public static string GetLocalPropUniqueName(int id)
        {
            string name;
            return PropNames.UniqueNames.TryGetValue(id, out name) ? name : "";
        }
    }
}
