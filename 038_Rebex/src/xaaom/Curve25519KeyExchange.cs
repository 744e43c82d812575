using Rebex.Security.Cryptography;

namespace xaaom;

/// <summary>
/// X25519 key exchange algorithm.
/// </summary>
internal class Curve25519KeyExchange :
  CngAsymmetricAlgorithm,
  IKeyAgreement,
  ISshKeyAgreementAlgorithm,
  IAsymmetricKeyAlgorithm {
  public Curve25519KeyExchange(ManagedSecurityAlgorithmInfo info) : base(info) {
  }

  public override bool SupportsChallenge(ChallengeInfo challenge) {
    return false;
  }

  /// <summary>
  /// Unlike the finite-field variant, no range check is done here; the remote value goes straight
  /// to the native layer.
  /// </summary>
  public virtual KeyMaterialDeriver CreateRemote(byte[] publicValue) {
    CheckDisposed();
    return CreateRemoteInternal(publicValue);
  }

  public byte[]? GetSharedSecret(byte[] publicValue) {
    CheckDisposed();
    return GetSharedSecretInternal(publicValue);
  }

  protected override byte[] GetNativeFormat(byte[] value) {
    EcdhSshBlobFormat format =
      EcdhSshUtility.GetBlobFormat(AlgorithmInfo.Identity.CurveName);
    CurveInfo curve = AlgorithmInfo.Attributes.Curve;
    // The value converted here is a public OpenSSH blob, so it is always parsed as a public
    // key.
    return EcdhSshUtility.GetRawPublicKeyFromOpenSshKey(value, format, curve.KeySize, false);
  }
}
