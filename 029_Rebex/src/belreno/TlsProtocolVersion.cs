/*
 * Two-byte codes: fvxlt is zero, and the others have high byte 0x03 with low bytes 1 to 4.
 */
namespace belreno
{
    enum TlsProtocolVersion : ushort
    {
        fvxlt = 0x0000,

        azgyf = 0x0301,

        jwjsh = 0x0302,

        zztpf = 0x0303,

        qtuds = 0x0304
    }
}
