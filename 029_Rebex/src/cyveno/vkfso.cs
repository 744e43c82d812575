/*
 * Byte-backed enum with two members: tbcpm is zero and ugdsc is one.
 */
using System.Security.Cryptography;

namespace cyveno
{
    internal enum vkfso : byte
    {
        #region Dependencies

        tbcpm = 0,
        ugdsc = 1

        #endregion
    }
}
