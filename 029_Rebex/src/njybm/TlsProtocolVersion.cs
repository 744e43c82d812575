/*
 * TLS version wire values with major byte 3 and minor byte 1 to 4, e.g. 771 = 0x0303 for TLS 1.2.
 */
namespace njybm {
    internal enum TlsProtocolVersion : ushort {
        None = 0,
        Tls10 = 769,
        Tls11 = 770,
        Tls12 = 771,
        Tls13 = 772,
    }
}
