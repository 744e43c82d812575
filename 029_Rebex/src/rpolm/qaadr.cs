/*
 * Pairs storing a TlsSession under a byte[] key with looking one up by that key.
 */
using Rebex.Net;

namespace rpolm
{
    internal interface qaadr
    {
        void llfba(byte[] p0, TlsSession p1);
        TlsSession sgnas(byte[] p0);
    }
}
