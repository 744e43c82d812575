/*
 * Extends lritl with a single method, fyggv, that returns an unsigned 64-bit value.
 */
using System.IO.Compression;

namespace cyveno
{
    internal interface smxjn : lritl
    {
        #region Dependencies

        ulong fyggv();

        #endregion
    }
}
