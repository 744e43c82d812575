/*
 * Int flags enum with five single-bit members and ywowr as none. odfdm equals 31, the OR of all
 * five bits.
 */
using System;

namespace cyveno
{
    [Flags]
    internal enum xrrkq : int
    {
        #region Dependencies

        ywowr = 0,
        vasii = 1,
        maxwq = 2,
        gduom = 4,
        vkdou = 8,
        jnqrf = 16,
        odfdm = 31

        #endregion
    }
}
