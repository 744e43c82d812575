/*
 * Builds a KeyMaterialDeriver from a secret given as bytes.
 */
namespace swhhl {
    internal interface IKeyDeriverFactory {
        Rebex.Security.Cryptography.KeyMaterialDeriver Create(byte[] secret);
    }
}
