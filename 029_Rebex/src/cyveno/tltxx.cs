/*
 * Int-backed enum with seven members holding consecutive values 0 to 6, with nlqhg as the default
 * zero.
 */
using System.Net.Sockets;
using System.Security.Cryptography;

namespace cyveno
{
    internal enum tltxx : int
    {
        #region Dependencies

        nlqhg = 0,
        ygizz = 1,
        jqhxf = 2,
        rebbd = 3,
        tmnfm = 4,
        xgcgb = 5,
        hwibc = 6

        #endregion
    }
}
