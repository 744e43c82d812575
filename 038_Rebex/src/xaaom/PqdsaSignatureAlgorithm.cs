/*
 * Signs and verifies with a post-quantum key held by the base class, converting PKCS private keys
 * to and from native blobs. Imported raw keys are wrapped together with a magic value and the
 * parameter set name. A seed is imported as a seed blob and an expanded key as a private blob.
 * _isPrivateKeySeed records whether a seed is available; it is set by seed import and by
 * generation, and it decides whether export adds the seed alongside the expanded key.
 */
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;
using Rebex.Security.Cryptography.Pkcs;

namespace xaaom;

/// <summary>
/// Asymmetric signature algorithm for the post-quantum digital signature algorithms (PQDSA).
/// </summary>
internal class PqdsaSignatureAlgorithm : CngAsymmetricAlgorithm, IPqdsaSignatureAlgorithm, IAsymmetricKeyAlgorithm {
  /// <summary>
  /// Magic values passed to DataConverter to tag seed blobs and expanded private-key blobs. Export
  /// unwraps each blob with the matching value.
  /// </summary>
  private const int PrivateSeedMagic = 0x53535344;
  private const int PrivateKeyMagic = 0x4B535344;

  private readonly string _ssh;
  private bool _isPrivateKeySeed;

  public PqdsaSignatureAlgorithm(ManagedSecurityAlgorithmInfo info) : base(info) {
    // The parameter set name is captured once and used in every wrap and unwrap.
    _ssh = info.Conversions.SshParameterSetName;
  }

  /// <inheritdoc />
  public override bool SupportsChallenge(ChallengeInfo challenge) {
    CheckDisposed();
    // Only default padding is accepted, together with any hash except Unsupported.
    return
      challenge.Padding == SignaturePadding.Default &&
      challenge.HashAlgorithm != SignatureHashAlgorithm.Unsupported;
  }

  /// <inheritdoc />
  public virtual byte[] CreateSignature(byte[] data, ChallengeInfo challenge) {
    CheckDisposed();

    return SignDataInternal(data, challenge);
  }

  /// <inheritdoc />
  public virtual bool VerifySignature(byte[] signature, byte[] data, ChallengeInfo challenge) {
    CheckDisposed();

    return VerifyDataInternal(signature, data, challenge);
  }

  /// <inheritdoc />
  public override void ImportPkcsPrivateKey(PrivateKeyInfo privateKey) {
    CheckDisposed();

    bool isPrivateKeySeed;
    byte[] blob;
    // The out flag from GetDomainParameters decides whether the raw bytes are treated as a seed or
    // as an expanded key.
    byte[] rawPrivateKey = privateKey.GetDomainParameters(out isPrivateKeySeed);

    if (isPrivateKeySeed) {
      blob = DataConverter.WrapPrivateKey(PrivateSeedMagic, _ssh, rawPrivateKey);
      ImportKeyPairInternal(blob, "PQDSAPRIVATESEEDBLOB");
      // The flag is set only on the seed path; the expanded-key path leaves it unchanged.
      _isPrivateKeySeed = true;
      return;
    }
    blob = DataConverter.WrapPrivateKey(PrivateKeyMagic, _ssh, rawPrivateKey);
    ImportKeyPairInternal(blob, "PQDSAPRIVATEBLOB");
  }

  /// <inheritdoc />
  public override PrivateKeyInfo ExportPkcsPrivateKey(bool onlyPublic) {
    CheckDisposed();

    // The expanded private key is exported in every case. The seed is added only when this
    // instance knows it has one.
    byte[] blob = ExportKeyInternal("PQDSAPRIVATEBLOB");
    byte[] rawPrivateKey = DataConverter.UnwrapPrivateKey(PrivateKeyMagic, _ssh, blob);
    AlgorithmIdentifier algorithmIdentifier = AlgorithmIdentifier.CreatePqdsa(KeyPairId);
    PkcsPrivateKeyInfoImpl pkcsPrivateKeyInfo;
    if (_isPrivateKeySeed) {
      byte[] seed = ExportKeyInternal("PQDSAPRIVATESEEDBLOB");
      byte[] rawPrivateKeySeed = DataConverter.UnwrapPrivateKey(PrivateSeedMagic, _ssh, seed);
      pkcsPrivateKeyInfo = new PkcsPrivateKeyInfoImpl(KeyPairId, rawPrivateKeySeed, rawPrivateKey);
    } else {
      pkcsPrivateKeyInfo = new PkcsPrivateKeyInfoImpl(KeyPairId, (byte[]?)null, rawPrivateKey);
    }

    return new PrivateKeyInfo(pkcsPrivateKeyInfo, (byte[]?)null, algorithmIdentifier);
  }

  protected override void GenerateKeyPairInternal(object? context = null) {
    base.GenerateKeyPairInternal(context);
    // A freshly generated key has a seed, so later exports include it.
    _isPrivateKeySeed = true;
  }

  /// <inheritdoc />
  protected override void SetParameterInternal(BCrypt.SafeBCryptHandle hBCryptHandle, object? parameter) {
    // The name is encoded as UTF-16 with its terminating null included in the byte count, because
    // the property is passed as raw bytes.
    byte[] bits = System.Text.Encoding.Unicode.GetBytes(AlgorithmInfo.Conversions.SshParameterSetName + "\0");
    BCrypt.ThrowIfFailed(BCrypt.BCryptSetProperty(hBCryptHandle, "ParameterSetName", bits, bits.Length, 0u));
  }
}
