namespace gseug
{
    /// <summary>
    /// Defines some special names within the command line parser.
    /// </summary>
    internal static class SpecialNames
    {
        /// <summary>
        /// The long flag indicator.
        /// </summary>
        public const string LongFlagIndicator = "--";

        /// <summary>
        /// The flag indicator.
        /// </summary>
        public const string FlagIndicator = "-";

        /// <summary>
        /// The end of options indicator.
        /// </summary>
        public const string EndOfOptionsIndicator = "--";

        /// <summary>
        /// The indicator used for ignoring case.
        /// </summary>
        public const System.StringComparison IgnoreCase = System.StringComparison.OrdinalIgnoreCase;

        /// <summary>
        /// The indicator used for case sensitive comparison.
        /// </summary>
        public const System.StringComparison CaseSensitive = System.StringComparison.Ordinal;
    }
}
