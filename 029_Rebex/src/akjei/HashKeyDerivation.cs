/*
 * Derives key material by feeding one reused hash object, in this order, with an optional key, the
 * secret's length, the secret itself and an optional value, then taking the digest.
 */
using System;
using Rebex.Security.Cryptography;
namespace akjei;
internal class HashKeyDerivation : KeyDerivation {
  readonly jmoej hash;
  readonly byte[] secret;
  readonly byte[] secretLength;
  public HashKeyDerivation(HashingAlgorithmId algId, byte[] secret) {
    this.hash = new ppntl(algId).qbrgg();
    this.secret = secret;
    this.secretLength = BitConverter.GetBytes(secret.Length);
    // BitConverter gives host byte order. Reversing on little-endian hosts makes the length
    // big-endian, so a 32-byte secret is prefixed with 00 00 00 20.
    if (BitConverter.IsLittleEndian) {
      Array.Reverse(this.secretLength, 0, this.secretLength.Length);
    }
  }
  public override byte[] Derive(byte[] key, byte[] value) {
    if (key != null) {
      hash.bcvff(key, 0, key.Length);
    }
    this.hash.bcvff(secretLength, 0, secretLength.Length);
    this.hash.bcvff(secret, 0, secret.Length);
    if (value != null) {
      hash.bcvff(value, 0, value.Length);
    }
    byte[] result = this.hash.thuez();
    this.hash.lobuy();
    return result;
  }
  public override void Release() {
    ((IDisposable)hash).Dispose();
  }
}
