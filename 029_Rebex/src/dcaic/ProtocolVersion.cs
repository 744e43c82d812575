/*
 * TLS versions as 16-bit wire codes, with major 3 in the high byte: 772 is 0x0304.
 */
namespace dcaic {
    internal enum ProtocolVersion : ushort {
        None = 0,
        Tls10 = 769,
        Tls11 = 770,
        Tls12 = 771,
        Tls13 = 772
    }
}
