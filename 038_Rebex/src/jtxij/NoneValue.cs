#pragma warning disable 1591

namespace jtxij
{
    /// <summary>
    /// Represents the untyped None variant of optional value.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThrough]
    internal struct NoneValue
    {
        /// <summary>
        /// Never assigned, so it always holds the default value of the struct.
        /// </summary>
        public static readonly NoneValue Instance;
    }
}
