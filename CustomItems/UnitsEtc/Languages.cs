namespace CustomItems.UnitsEtc
{
    /// <summary>
    /// The languages of the text strings; each value is the language's Windows LCID.
    /// </summary>
    public enum Languages
    {
        _ENGLISH_UK = 2057,
        _ENGLISH_US = 1033,
        _FRENCH = 1036,
        _GERMAN = 1031,
        _SPANISH = 1034,
        _RUSSIAN = 1049
    }
}
