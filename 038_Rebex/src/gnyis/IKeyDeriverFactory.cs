/*
 * Creates a Rebex KeyMaterialDeriver from a secret byte array.
 */
namespace gnyis;
internal interface IKeyDeriverFactory
{
    Rebex.Security.Cryptography.KeyMaterialDeriver CreateDeriver(byte[] secret);
}
