/*
 * Creates a library KeyMaterialDeriver from a secret byte array.
 */
using Rebex.Security.Cryptography;

namespace gejbz
{
    internal interface IKeyMaterialDeriverFactory
    {
        KeyMaterialDeriver CreateDeriver(byte[] secret);
    }
}
