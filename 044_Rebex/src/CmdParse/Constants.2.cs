using System;

namespace CmdParse
{
    /// <summary>
    /// Commands are compared ignoring case, while switches must match case exactly, so "-v" and
    /// "-V" stay distinct.
    /// </summary>
    internal static class Constants
    {
        /// <summary>
        /// A constant representing prefix of long command switch.
        /// </summary>
        public const string LongSwitchPrefix = "--";

        /// <summary>
        /// A constant representing prefix of short command switch.
        /// </summary>
        public const string ShortSwitchPrefix = "-";

        /// <summary>
        /// A constant representing long switch prefix.
        /// </summary>
        public const string SwitchPrefix = LongSwitchPrefix;

        /// <summary>
        /// A constant to compare command strings.
        /// </summary>
        public const StringComparison CommandComparison = StringComparison.OrdinalIgnoreCase;

        /// <summary>
        /// A constant to compare command switches.
        /// </summary>
        public const StringComparison SwitchComparison = StringComparison.Ordinal;
    }
}
