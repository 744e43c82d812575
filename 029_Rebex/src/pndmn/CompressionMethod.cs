/*
 * One-byte TLS compression method codes, where Null (0) means no compression.
 */
namespace pndmn {
    internal enum CompressionMethod : byte{Null=0,Deflate=1}
}
