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
    // The private flag depends only on the algorithm name, which selects how the OpenSSH blob is
    // parsed.
    bool isPrivate = AlgorithmInfo.Identity.Name == "ecdh-sha2-curve25519";
    CurveInfo curve = AlgorithmInfo.Attributes.Curve;
    return EcdhSshUtility.GetRawPublicKeyFromOpenSshKey(value, format, curve.KeySize, isPrivate);
  }
}
