/*
 * Stores and retrieves TlsSession objects by a byte-array session id.
 */
using Rebex.Net;

namespace fenronix
{
    internal interface txhlu
    {
        void lsbpp(byte[] sessionId, TlsSession session);

        TlsSession ztjqx(byte[] sessionId);
    }
}
