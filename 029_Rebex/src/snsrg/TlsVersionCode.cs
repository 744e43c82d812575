/*
 * TLS version wire codes: the major byte is 3 and the minor byte rises with each version, so TLS
 * 1.2 is 0x0303.
 */
namespace snsrg
{
internal enum TlsVersionCode : ushort
{
None = 0,

Tls10 = 0x0301,

Tls11 = 0x0302,

Tls12 = 0x0303,

Tls13 = 0x0304
}
}
