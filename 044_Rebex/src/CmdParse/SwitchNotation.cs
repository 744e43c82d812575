namespace CmdParse
{
    /// <summary>
    /// Defines how the command switch notation appears after the command's name.
    /// </summary>
    public enum SwitchNotation
    {
        /// <summary>
        /// Switch notation doesn't matter. Command names may be separated with whitespace, '=' character, or just directly.
        /// </summary>
        Any,

        /// <summary>
        /// Command names must be separated with '=' character. Whitespaces are used to separate command switches.
        /// </summary>
        EqualsSign,

        /// <summary>
        /// Command names must be separated with whitespace. '=' character cannot be used
        /// </summary>
        Whitespace
    }
}
