/*
 * Int-backed enum with three consecutive values, from qdjew at zero through ynnsy at two.
 */
using System.Net.Sockets;

namespace cyveno
{
    internal enum ysddg : int
    {
        #region Dependencies

        qdjew = 0,
        aveha = 1,
        ynnsy = 2

        #endregion
    }
}
