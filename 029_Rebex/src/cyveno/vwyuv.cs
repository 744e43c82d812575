/*
 * Interface with a single method, yqetk, that accepts a tzgxw.
 */
using System.Net.Sockets;
using Rebex.Net;

namespace cyveno
{
    internal interface vwyuv
    {
        #region Dependencies

        void yqetk(tzgxw p0);
        #endregion

    }
}
