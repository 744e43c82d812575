namespace gseug
{
    /// <summary>
    /// Kind of a command line argument.
    /// </summary>
    public enum ArgumentKind
    {
        /// <summary>
        /// A plain value.
        /// </summary>
        Value = 0,

        /// <summary>
        /// A short flag.
        /// </summary>
        ShortFlag = 1,

        /// <summary>
        /// A long flag.
        /// </summary>
        LongFlag = 2
    }
}
