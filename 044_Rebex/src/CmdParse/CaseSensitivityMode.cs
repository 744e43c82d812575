namespace CmdParse
{
    /// <summary>
    /// Represents the case-sensitivity mode of a command-line parsing logic.
    /// </summary>
    public enum CaseSensitivityMode
    {
        /// <summary>
        /// Parameters are case-insensitive.
        /// </summary>
        CaseInsensitive = 0,

        /// <summary>
        /// Parameters are case-sensitive.
        /// </summary>
        CaseSensitive = 1
    }
}
