/*
 * Derives key material through a ugtvy deriver. It passes the hash algorithm, a secret made of the
 * optional key followed by a suffix, and the value. SetSuffix shapes that suffix, and Release
 * disposes both the deriver and the fyltz object.
 */
using System;
using Rebex.Security.Cryptography;
namespace akjei;
internal class KdfKeyDerivation : KeyDerivation {
  readonly ugtvy kdf;
  readonly fyltz key;
  readonly HashingAlgorithmId hashAlgorithm;
  byte[] suffix;
  public KdfKeyDerivation(ugtvy deriver, fyltz algorithm, HashingAlgorithmId hashAlg) {
    this.kdf = deriver;
    this.key = algorithm;
    this.hashAlgorithm = hashAlg;
    this.suffix = new byte[0];
  }
  public void SetSuffix(int alg, int keySizeBits) {
    // With SetSuffix(10, 3) the suffix is four bytes ending in 7. With SetSuffix(10, -2) the
    // suffix is six zero bytes, except byte 3, which is 12.
    if (keySizeBits >= 0) {
      alg = alg - keySizeBits;
      keySizeBits = 0;
    }
    else {
      keySizeBits = -keySizeBits;
      alg = alg + keySizeBits;
    }
    this.suffix = new byte[4 + keySizeBits];
    this.suffix[3] = (byte)alg;
  }
  public override byte[] Derive(byte[] key, byte[] value) {
    // Without a key, the suffix alone serves as the secret.
    byte[] secret = this.suffix;
    if (key != null) {
      secret = new byte[key.Length + this.suffix.Length];
      Array.Copy(key, secret, key.Length);
      this.suffix.CopyTo(secret, key.Length);
    }
    delye args = new delye {
      lfwjo = ez.fo(686), zhwzz = this.hashAlgorithm, ikxhn = secret, ljplp = value,
    };
    return this.kdf.pwjkq(args);
  }
  public override void Release() {
    this.kdf.Dispose();
    this.key.Dispose();
  }
}
