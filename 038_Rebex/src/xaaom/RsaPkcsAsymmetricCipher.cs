/*
 * Adds RSA encryption to the PKCS signature base. Encrypt and Decrypt pass the data and
 * EncryptionInfo to the inherited routines after a disposal check.
 */
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;

namespace xaaom;

/// <summary>
/// RSA algorithm supporting padded signatures and encryption.
/// </summary>
internal class RsaPkcsAsymmetricCipher : PkcsAsymmetricSignatureAlgorithm, IAsymmetricCipher {
  public RsaPkcsAsymmetricCipher(ManagedSecurityAlgorithmInfo info) : base(info) {
  }

  public override bool SupportsChallenge(ChallengeInfo challenge) {
    SignaturePadding padding = challenge.Padding;
    if (padding != SignaturePadding.Pkcs1) {
      if (padding == SignaturePadding.Pss) {
        // Pkcs1 goes straight to the hash check. Pss also needs the MGF hash to equal the message
        // hash: SHA256 with SHA256 MGF passes, but SHA256 with SHA1 MGF fails. Any other padding
        // fails.
        if (challenge.HashAlgorithm != challenge.MgfHashAlgorithm)
          return false;
      } else {
        return false;
      }
    }

    return challenge.HashAlgorithm != SignatureHashAlgorithm.MD5SHA1;
  }

  public override bool SupportsEncryption(EncryptionInfo info) {
    // Encryption is accepted only when the two hash algorithms match.
    return info.HashAlgorithm == info.MgfHashAlgorithm;
  }

  public virtual byte[] Encrypt(byte[] data, EncryptionInfo info) {
    CheckDisposed();
    return EncryptInternal(data, info);
  }

  public virtual byte[] Decrypt(byte[] data, EncryptionInfo info) {
    CheckDisposed();
    return DecryptInternal(data, info);
  }
}
