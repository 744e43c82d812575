/*
 * Two-byte versions with a high byte of 3 and a low byte of 1 to 4, so Tls12 is 0x0303.
 */
namespace pndmn {
    internal enum TlsProtocolVersion : ushort{None=0,Tls10=769,Tls11=770,Tls12=771,Tls13=772}
}
