/*
 * Provides Diffie-Hellman key agreement on a key held by the base class, caching the group prime
 * locally to check remote public values. A key comes from generation or from ImportParameters: a
 * private import if X is set, otherwise a public import if Y is set, otherwise a fresh pair built
 * from the given parameters. Each of these paths calls PreparePgroup, so _p matches the current
 * key size. CreateRemote and GetSharedSecret need that cached prime to validate the peer value
 * before passing it to the base class.
 */
using System;
using Rebex.Security.Cryptography;
using Rebex.Security.Cryptography.Pkcs;

namespace xaaom;

/// <summary>
/// Diffie-Hellman key pair generator and key agreement algorithm.
/// </summary>
internal class DiffieHellmanPkcsKeyPairGenerator : CngAsymmetricAlgorithm, IKeyAgreement, ISshKeyAgreementAlgorithm, IDiffieHellman {
  /// <summary>
  /// Prime of the group for the current key size, packed as an unsigned big integer. It is set only
  /// by PreparePgroup and is read when remote public values are validated.
  /// </summary>
  private PackedBigInteger _p;

  public DiffieHellmanPkcsKeyPairGenerator(ManagedSecurityAlgorithmInfo info) : base(info) {
  }

  /// <summary>Initializes DH group.</summary>
  private void PreparePgroup() {
    DiffieHellmanParameters parameters =
      DiffieHellmanUtility.GetParameters(GetKeySize());
    _p = PackedBigInteger.FromUnsigned(parameters.P);
  }

  protected override void GenerateKeyPairInternal(object? context = null) {
    base.GenerateKeyPairInternal(context);
    // The prime is refreshed after every generation, so later CreateRemote and GetSharedSecret
    // checks use the group of the current key size.
    PreparePgroup();
  }

  public override bool SupportsChallenge(ChallengeInfo challenge) {
    return false;
  }

  public byte[] GetGroup() {
    return DiffieHellmanUtility.GetGroup(GetKeySize());
  }

  /// <summary>
  /// Returns shared key derived from a specified remote public key
  /// using Diffie-Hellman algorithm.
  /// </summary>
  public virtual KeyMaterialDeriver CreateRemote(byte[] publicValue) {
    CheckDisposed();
    // The remote value is checked against the cached prime before any native work. This depends on
    // a key having been generated or imported, so that _p is set.
    DiffieHellmanPublicKey.CheckPaddedKeyValue(PackedBigInteger.FromUnsigned(publicValue), _p);
    return CreateRemoteInternal(publicValue);
  }

  /// <summary>
  /// Returns shared secret derived from the specified remote public key
  /// using Diffie-Hellman algorithm. Zero leading bytes are trimmed.
  /// </summary>
  public byte[]? GetSharedSecret(byte[] publicValue) {
    CheckDisposed();
    DiffieHellmanPublicKey.CheckPaddedKeyValue(PackedBigInteger.FromUnsigned(publicValue), _p);
    byte[]? sharedSecret = GetSharedSecretInternal(publicValue);
    if (sharedSecret == null)
      return null;

    // Leading zero bytes are removed from the native result. For example, a 256-byte secret
    // beginning 0x00 0x01 comes back as 255 bytes.
    return ByteArrayUtility.TrimLeadingZeros(sharedSecret);
  }

  public void ImportParameters(DiffieHellmanParameters parameters) {
    // X takes priority: a non-empty private value imports the whole pair as a private blob.
    // Otherwise a non-empty Y imports only the public key.
    if (parameters.X != null && parameters.X.Length > 0) {
      byte[] privateKey =
        DiffieHellmanUtility.CreateBlob(parameters, true, true);
      ImportKeyPairInternal(privateKey, null);
      PreparePgroup();
    } else if (parameters.Y != null && parameters.Y.Length > 0) {
      byte[] publicKey = DiffieHellmanUtility.CreateBlob(parameters, false, true);
      ImportPublicKeyInternal(publicKey);
      PreparePgroup();
    } else {
      // With neither X nor Y, a new pair is generated with the parameters passed as context.
      // SetParameterInternal writes any DiffieHellmanParameters it receives to the DHParameters
      // property.
      GenerateKeyPairInternal(parameters);
    }
  }

  public override void ImportPkcsPublicKey(PublicKeyInfo publicKey) {
    CheckDisposed();
    throw new NotSupportedException();
  }

  public DiffieHellmanParameters ExportParameters(bool onlyPublic) {
    CheckDisposed();

    // Exporting from an instance with no key generates a pair first.
    if (!HasKeyPair())
      GenerateKeyPairInternal(null);
    // Unless only the public part is requested and it can be exported, the group parameters looked
    // up by key size are returned.
    if (!onlyPublic || !CanExportPublicKey)
      return DiffieHellmanUtility.GetParameters(GetKeySize());
    return DiffieHellmanUtility.GetParametersFromPublicKey(ExportPublicKeyInternal());
  }

  protected override void SetParameterInternal(BCrypt.SafeBCryptHandle hBCryptHandle, object? parameter) {
    if (parameter is DiffieHellmanParameters parameters) {
      byte[] blob =
        DiffieHellmanUtility.CreateBlob(parameters, false, false);
      // The blob is built without private or public values, so only the group is set on the
      // handle.
      BCrypt.ThrowIfFailed(BCrypt.BCryptSetProperty(hBCryptHandle, "DHParameters", blob, blob.Length, 0u));
    }
  }

  /// <summary>
  /// Converts a DH public key from SSH format to its native format.
  /// </summary>
  protected override byte[] GetNativeFormat(byte[] value) {
    DiffieHellmanParameters parameters =
      DiffieHellmanUtility.GetParameters(GetKeySize());
    // The SSH public value becomes Y of the group for the current key size, then is packed as a
    // public blob.
    parameters.Y = value;
    return DiffieHellmanUtility.CreateBlob(parameters, false, true);
  }
}
