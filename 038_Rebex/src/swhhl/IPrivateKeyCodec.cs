/*
 * Decodes private key info from furqm data with a password, and encodes it back into arcrj.
 */
namespace swhhl {
    internal interface IPrivateKeyCodec {
        Rebex.Security.Cryptography.Pkcs.PrivateKeyInfo Decode(furqm data, string password);
        arcrj Encode(Rebex.Security.Cryptography.Pkcs.PrivateKeyInfo privateKey, string password);
    }
}
