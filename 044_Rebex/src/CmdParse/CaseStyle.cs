namespace CmdParse
{
    /// <summary>
    /// Represents the style of parsing the case of commands.
    /// </summary>
    public enum CaseStyle
    {
        /// <summary>
        /// Case-sensitive parsing is performed.
        /// </summary>
        CaseSensitive,

        /// <summary>
        /// Case-insensitive parsing is performed.
        /// </summary>
        CaseInsensitive
    }
}
