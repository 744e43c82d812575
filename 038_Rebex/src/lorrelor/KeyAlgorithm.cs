/*
 * Lists three key algorithms with explicit values 0 to 2, so stored numbers stay fixed.
 */
namespace lorrelor
{
    internal enum KeyAlgorithm
    {
        EdDsa = 0,

        EcDsa = 1,

        Rsa = 2,
    }
}
