/*
 * Stream TLS versus datagram DTLS, stored as a byte.
 */
using xaaom;

namespace xaaom
{
    internal enum ProtocolVariant : byte
    {
        Tls = 0,

        Dtls = 1,
    }
}
