/*
 * Builds a KeyMaterialDeriver from a secret passed as a byte array.
 */
namespace huxpi;
internal interface IKeyMaterialDeriverFactory
{
Rebex.Security.Cryptography.KeyMaterialDeriver Create(byte[] secret);
}
