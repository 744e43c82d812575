/*
 * Holds two size constants, a default of 15 and a maximum of 16.
 */
using System.Runtime.CompilerServices;
using swhhl;

namespace swhhl {
    internal static class SizeLimits {
        #region Constants

        internal const int Default = 15;
        internal const int Maximum = 16;

        #endregion Constants
    }
}
