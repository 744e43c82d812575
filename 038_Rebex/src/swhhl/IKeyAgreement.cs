/*
 * Sets the contract for key agreement: generate a private and public key pair through out
 * parameters, and derive a shared secret from the other side's public key.
 */
namespace swhhl {
    using Rebex.Security.Cryptography;

    internal interface IKeyAgreement {
        #region Methods

        byte[] DeriveSecret(byte[] otherPublicKey);

        void GenerateKeyPair(out byte[] privateKey, out byte[] publicKey);

        #endregion Methods
    }
}
