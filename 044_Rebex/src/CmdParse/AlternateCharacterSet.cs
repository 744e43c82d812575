namespace CmdParse
{
    /// <summary>
    /// Identifies an alternate character set for argument values.
    /// </summary>
    public enum AlternateCharacterSet
    {
        /// <summary>
        /// Zero is None, so an unset field means no alternate set.
        /// </summary>
        None = 0,
        Extended
    }
}
