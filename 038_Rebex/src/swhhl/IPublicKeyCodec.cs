/*
 * Converts public key info to and from byte arrays.
 */
namespace swhhl {
    internal interface IPublicKeyCodec {
        Rebex.Security.Cryptography.Pkcs.PublicKeyInfo Decode(byte[] data);
        byte[] Encode(Rebex.Security.Cryptography.Pkcs.PublicKeyInfo publicKey);

    }
}
