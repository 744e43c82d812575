/*
 * Byte-backed enum with two members: yzbjg is zero and fchmc is one.
 */
using System.Security.Cryptography;

namespace cyveno
{
    internal enum wdyru : byte
    {
        #region Dependencies

        yzbjg = 0,
        fchmc = 1

        #endregion
    }
}
