using System;

namespace CmdParse
{
    /// <summary>
    /// The end marker and the long prefix are both "--", and every long option also starts with
    /// "-", so test an exact "--" first, then the long prefix, then the short one.
    /// </summary>
    internal static class ParserConstants
    {
        /// <summary>
        /// Represents the '--' character sequence prefixing long-format parameters.
        /// </summary>
        public const string LongParameterPrefix = "--";
        /// <summary>
        /// Represents the '-' character sequence prefixing short-format parameters or parameter collections.
        /// </summary>
        public const string ShortParameterPrefix = "-";
        /// <summary>
        /// Represents the '--' argument that forces all subsequent arguments to be considered as non-parameters.
        /// </summary>
        public const string EndOfParametersMarker = "--";
        /// <summary>
        /// Represents a case-insensitive string comparison method.
        /// </summary>
        public const StringComparison IgnoreCaseComparison = StringComparison.OrdinalIgnoreCase;
        /// <summary>
        /// Represents a case-sensitive string comparison method.
        /// </summary>
        public const StringComparison CaseSensitiveComparison = StringComparison.Ordinal;

    }
}
