/*
 * Supplies CSP parameters and public and private key info; forceExport is passed when the private
 * key is requested.
 */
namespace swhhl {
    internal interface ICspKeySource {
        System.Security.Cryptography.CspParameters GetCspParameters();
        Rebex.Security.Cryptography.Pkcs.PublicKeyInfo GetPublicKey();
        Rebex.Security.Cryptography.Pkcs.PrivateKeyInfo GetPrivateKey(bool forceExport);

    }

}
