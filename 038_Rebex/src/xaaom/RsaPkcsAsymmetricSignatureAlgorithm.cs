/*
 * RSA signing that accepts only default padding and decides support by hash algorithm and key
 * size.
 */
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;

namespace xaaom;

/// <summary>
/// RSA signature algorithm.
/// </summary>
internal class RsaPkcsAsymmetricSignatureAlgorithm : PkcsAsymmetricSignatureAlgorithm {
  public RsaPkcsAsymmetricSignatureAlgorithm(ManagedSecurityAlgorithmInfo info) : base(info) {
  }

  public override bool SupportsChallenge(ChallengeInfo challenge) {
    if (challenge.Padding != SignaturePadding.Default)
      return false;
    switch (challenge.HashAlgorithm) {
      case SignatureHashAlgorithm.MD5:
      case SignatureHashAlgorithm.SHA1:
      case SignatureHashAlgorithm.MD4:
        // MD5, SHA1 and MD4 are accepted only for keys of at most 2048 bits, so a 3072-bit key
        // with SHA1 is refused. The SHA-2 hashes below work at any size.
        return KeySize <= 2048;
      case SignatureHashAlgorithm.SHA256:
      case SignatureHashAlgorithm.SHA384:
      case SignatureHashAlgorithm.SHA512:
        return true;
      default:
        return false;
    }
  }
}
