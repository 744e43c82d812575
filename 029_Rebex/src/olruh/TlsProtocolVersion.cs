/*
 * TLS version codes, with the major byte first and the minor byte second; for example, Tls12 is
 * 771, which is 0x0303.
 */
namespace olruh { internal enum TlsProtocolVersion:ushort { None=0,
Tls10=0x301,
Tls11=0x302,
Tls12=771,
Tls13=772 } }
