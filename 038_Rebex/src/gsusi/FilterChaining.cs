using System;
using System.Security.Cryptography.X509Certificates;

namespace gsusi {
    /// <summary>
    /// Sides on which a filter can be chained.
    /// </summary>
    [Flags]
    public enum FilterChaining {
        /// <summary>
        /// Reserved, do not use.
        /// </summary>
        None = 0,

        /// <summary>
        /// First side.
        /// </summary>
        Transfer = 1,

        /// <summary>
        /// Second side.
        /// </summary>
        Local = 2,

        /// <summary>
        /// Third side.
        /// </summary>
        Remote = 4,

        /// <summary>
        /// Enables the chaining on all three sides.
        /// </summary>
        All = 7,
    }

}
