/*
 * Byte-backed enum with two members: vszss is zero and qnhmp is one.
 */
using System.Net.Sockets;

namespace cyveno
{
    internal enum xnhne : byte
    {
        #region Dependencies

        vszss = 0,
        qnhmp = 1

        #endregion
    }
}
