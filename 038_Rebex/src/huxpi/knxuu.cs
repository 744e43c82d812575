/*
 * Key descriptor contract made of a string, an AsymmetricKeyAlgorithmId and an int KeySize.
 */
using Rebex.Security.Cryptography;

namespace huxpi
{
    using Rebex.Security.Cryptography;

    internal interface knxuu
    {
        string tgxuo { get; }
        AsymmetricKeyAlgorithmId iokos { get; }
        int    KeySize { get; }

    }
}
