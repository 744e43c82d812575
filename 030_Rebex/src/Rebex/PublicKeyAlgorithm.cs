using Rebex;

namespace Rebex
{
    /// <summary>
    /// Availability state of a command.
    /// </summary>
    internal enum CommandAvailabilityState {
        /// <summary>
        /// Unknown is distinct from NotSupported, so a command whose availability is not yet known
        /// can be told apart from one known to be missing.
        /// </summary>
        No = 0,
        Yes = 1,
        Unknown = 2,
        NotSupported = 3
    }

    /// <summary>
    /// How text bytes are interpreted: single-byte, UTF-8 or another encoding.
    /// </summary>
    internal enum EncodingType {
        EightBit = 0,
        UTF8 = 1,
        Other = 2
    }

    /// <summary>
    /// Represents a Yes/No/Unknown value.
    /// </summary>
    internal enum ThreeState {
        No = 0,
        Yes = 1,
        Unknown = 2
    }
}
