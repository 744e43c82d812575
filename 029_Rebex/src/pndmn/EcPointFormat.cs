/*
 * One-byte EC point format codes. Unknown takes 255, the largest value a byte can hold.
 */
namespace pndmn {
    internal enum EcPointFormat : byte{Uncompressed=0,AnsiX962CompressedPrime=1,AnsiX962CompressedChar2=2,Unknown=255}
}
