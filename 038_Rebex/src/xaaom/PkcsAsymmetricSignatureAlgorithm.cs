/*
 * Abstract base that exposes the inherited sign and verify routines as ISignatureAlgorithm,
 * checking disposal before each call. The RSA subclasses override SupportsChallenge to decide
 * which paddings and hashes they accept.
 */
using Rebex.Security.Cryptography;

namespace xaaom;

/// <summary>
/// Base class for asymmetric signature algorithms.
/// </summary>
internal abstract class PkcsAsymmetricSignatureAlgorithm : CngAsymmetricAlgorithm, ISignatureAlgorithm, IAsymmetricKeyAlgorithm {
  protected PkcsAsymmetricSignatureAlgorithm(ManagedSecurityAlgorithmInfo info) : base(info) {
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
