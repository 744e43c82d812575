/*
 * Byte codes of elliptic-curve point formats as used in the TLS point-format extension, 0 to 2.
 */
namespace tomjb;

internal enum EcPointFormat : byte
{
    Uncompressed = 0,
    AnsiX962CompressedPrime = 1,
    AnsiX962CompressedChar2 = 2
}
