/*
 * Wraps the inherited key handling as a signature algorithm that accepts only default padding.
 * Each public method checks disposal first, then hands the data and challenge to the base class's
 * sign or verify routine.
 */
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;

namespace xaaom;

/// <summary>
/// Asymmetric signature algorithm without padding options.
/// </summary>
internal class BasicSignatureAlgorithm : CngAsymmetricAlgorithm, ISignatureAlgorithm, IAsymmetricKeyAlgorithm {
  public BasicSignatureAlgorithm(ManagedSecurityAlgorithmInfo info) : base(info) {
  }

  public override bool SupportsChallenge(ChallengeInfo challenge) {
    CheckDisposed();
    // A challenge is supported only with default padding and any hash except the combined MD5SHA1;
    // for example, Pss padding with SHA256 returns false.
    return challenge.Padding == SignaturePadding.Default &&
           challenge.HashAlgorithm != SignatureHashAlgorithm.MD5SHA1;
  }

  public virtual byte[] CreateSignature(byte[] data, ChallengeInfo challenge) {
    CheckDisposed();
    return SignDataInternal(data, challenge);
  }

  public virtual bool VerifySignature(byte[] signature, byte[] data, ChallengeInfo challenge) {
    CheckDisposed();
    return VerifyDataInternal(signature, data, challenge);
  }
}
