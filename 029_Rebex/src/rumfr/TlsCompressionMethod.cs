/*
 * Byte-sized TLS compression code; only Null (0) is defined.
 */
namespace rumfr;

internal enum TlsCompressionMethod : byte
{
    Null = 0,
}
