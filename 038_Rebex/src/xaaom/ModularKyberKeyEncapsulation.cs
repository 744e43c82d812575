/*
 * Implements ML-KEM encapsulation on a native key owned by the base class. SetParameterInternal
 * selects the parameter set by name on the native handle. Encapsulate and Decapsulate each first
 * make a sizing call, then a filling call, to the native function through KeyHandle. Private keys
 * cannot be imported or exported as PKCS structures, and the algorithm supports no signature
 * challenge.
 */
using System;
using Rebex.Security.Cryptography;
using Rebex.Security.Cryptography.Pkcs;

namespace xaaom;

/// <summary>
/// Post-quantum ML-KEM key encapsulation mechanism.
/// </summary>
internal class ModularKyberKeyEncapsulation : CngAsymmetricAlgorithm, IKeyEncapsulationAlgorithm, IAsymmetricKeyAlgorithm {
  public ModularKyberKeyEncapsulation(ManagedSecurityAlgorithmInfo info) : base(info) {
  }

  public override bool SupportsChallenge(ChallengeInfo challenge) {
    return false;
  }

  public override void ImportPkcsPrivateKey(PrivateKeyInfo privateKey) {
    throw new NotSupportedException();
  }

  public override PrivateKeyInfo ExportPkcsPrivateKey(bool onlyPublic) {
    throw new NotSupportedException();
  }

  protected override void SetParameterInternal(BCrypt.SafeBCryptHandle hBCryptHandle, object? parameter) {
    // The name is encoded as UTF-16 with its terminating null included in the byte count, because
    // the property is passed as raw bytes.
    byte[] bits = System.Text.Encoding.Unicode.GetBytes(AlgorithmInfo.Conversions.SshParameterSetName + "\0");
    BCrypt.ThrowIfFailed(BCrypt.BCryptSetProperty(hBCryptHandle, "ParameterSetName", bits, bits.Length, 0u));
  }

  /// <summary>
  /// Generates cipher text and shared secret.
  /// </summary>
  /// <param name="cipherText">Generated cipher text.</param>
  /// <param name="sharedSecret">Generated shared secret.</param>
  public void Encapsulate(out byte[] cipherText, out byte[] sharedSecret) {
    int secretLength = 0;
    int cipherTextLength = 0;
    // This first call passes null buffers only to learn the lengths of the secret and the
    // ciphertext.
    BCrypt.ThrowIfFailed(BCrypt.BCryptEncapsulate(KeyHandle, null, 0, out secretLength, null, 0, out cipherTextLength, 0u));
    sharedSecret = new byte[secretLength];
    cipherText = new byte[cipherTextLength];
    // The second call fills arrays allocated at exactly the sizes the first call reported.
    BCrypt.ThrowIfFailed(BCrypt.BCryptEncapsulate(KeyHandle, sharedSecret, secretLength, out secretLength, cipherText, cipherTextLength, out cipherTextLength, 0u));
  }

  /// <summary>
  /// Generates shared secret.
  /// </summary>
  /// <param name="cipherText">Cipher text.</param>
  /// <returns>Generated shared secret.</returns>
  public byte[] Decapsulate(byte[] cipherText) {
    int secretLength = 0;
    // Same two-step pattern: query the secret length with a null output buffer, then decapsulate
    // into an array of that size.
    BCrypt.ThrowIfFailed(BCrypt.BCryptDecapsulate(KeyHandle, cipherText, cipherText.Length, null, 0, out secretLength, 0u));
    byte[] sharedSecret = new byte[secretLength];
    BCrypt.ThrowIfFailed(BCrypt.BCryptDecapsulate(KeyHandle, cipherText, cipherText.Length, sharedSecret, secretLength, out secretLength, 0u));
    return sharedSecret;
  }
}
