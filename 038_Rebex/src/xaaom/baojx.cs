/*
 * Key descriptor contract exposing a name string, an asymmetric algorithm identifier and a key
 * size.
 */
using Rebex.Security.Cryptography;

namespace xaaom;

internal interface baojx
{
    string njayy { get; }

    AsymmetricKeyAlgorithmId zljzd { get; }

    int KeySize { get; }
}
