/*
 * Sets the contract for an asymmetric cipher: a support check, then encrypt and decrypt. All three
 * take the same irrwv parameters object.
 */
namespace swhhl {
    using Rebex.Security.Cryptography;

    internal interface IAsymmetricCipher {
        bool IsSupported(irrwv parameters);

        byte[] Encrypt(byte[] data, irrwv parameters);

        byte[] Decrypt(byte[] data, irrwv parameters);
    }
}
