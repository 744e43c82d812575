/*
 * Declares a flags enum with two single-bit members; pdjve combines both bits, 1 | 2, giving 3.
 */
using System.Security.Cryptography;
using Rebex.Security.Cryptography;

namespace dudog {
    [System.Flags]
    internal enum shlzx : int {
        eyhke = 1 << 0,
        detyc = 1 << 1,
        /// <summary>
        /// Built from the other two members, so changing either bit changes pdjve too.
        /// </summary>
        pdjve = eyhke | detyc
    }


/***************************************************************************
 * End of namespace.
****************************************************************************/
}
