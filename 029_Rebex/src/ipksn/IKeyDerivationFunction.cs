using System;
using System.Security;
using Rebex.Net.Tls13;
using Rebex.Security;
using Rebex.Security.Cryptography;
namespace ipksn {
/// \brief Represents a KDF (key derivation function).
/// \details Intended for derivation/validation of pre-shared keys and the management of key storages.
/// \b Examples: HKDF, PBKDF2, Argon2 and similar.
///
internal interface IKeyDerivationFunction : IDisposable {
    /// \brief Tries to derive a key using provided parameters and checks whether the derived key equals to the given bytes.
    /// \param keyStorage Key storage provided by a key store.
    /// \param transferData Transfer data.
    /// \param keyBytesToValidate Key bytes to validate.
    /// \param hashAlgorithmId Hash algorithm to use.
    /// \return A value indicating whether the derived key was the same as the given bytes.
    /// \exception ObjectDisposedException The object has already been disposed.
    /// \exception ArgumentNullException <i>keyBytesToValidate</i> or <i>keyStorage</i> is null.
    /// \exception InvalidOperationException The given context was not valid for the derivation function.
    bool ValidateKey(qloum keyStorage, dhrgz transferData, fouyj<byte> keyBytesToValidate, HashingAlgorithmId hashAlgorithmId);
    /// \brief Derives a key using provided parameters.
    /// \param keyStorage Key storage provided by a key store.
    /// \param transferData Transfer data.
    /// \param hashAlgorithmId Hash algorithm to use.
    /// \return Derived key bytes.
    /// \exception ObjectDisposedException The object has already been disposed.
    /// \exception ArgumentNullException <i>keyStorage</i> is null.
    /// \exception InvalidOperationException The given context was not valid for the derivation function.
    fouyj<byte> DeriveKey(qloum keyStorage, dhrgz transferData, HashingAlgorithmId hashAlgorithmId);
}
}
