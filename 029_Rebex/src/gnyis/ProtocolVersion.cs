/*
 * Protocol versions as 16-bit TLS wire codes: the high byte is 3 and the low byte runs 1 to 4, so
 * 0x0303 is Tls12.
 */
namespace gnyis;

enum ProtocolVersion : ushort
{
    None = 0,
    Tls10 = 0x0301,
    Tls11 = 0x0302,
    Tls12 = 0x0303,
    Tls13 = 0x0304,
}
