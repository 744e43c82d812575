/*
 * Byte-sized elliptic-curve point format codes, matching the TLS wire values.
 */
namespace cybas;

internal enum EcPointFormat : byte
{
    Uncompressed = 0,
    AnsiX962CompressedPrime = 1,
    AnsiX962CompressedChar2 = 2,
}
