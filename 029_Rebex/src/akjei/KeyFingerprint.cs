/*
 * Wraps raw bytes, given directly or as Base64, and makes fingerprints by hashing them through
 * ppntl with a chosen algorithm. ToArray maps the public hash enum to a HashingAlgorithmId. Format
 * and ToHexString render the digest, while ToString and the obsolete ToArray() default to SHA-256
 * output.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;
namespace akjei;
public class KeyFingerprint {
  /// <summary>
  /// Combined with OR into every hash id in ToArray before hashing.
  /// </summary>
  const HashingAlgorithmId AlgorithmFlag = (HashingAlgorithmId)0x10000;
  readonly byte[] data;
  KeyFingerprint(byte[] data) => this.data = data;
  public static KeyFingerprint FromBytes(byte[] data) {
    if (data == null) {
      throw new ArgumentNullException(ez.fo(3372));
    }
    return new KeyFingerprint(data);
  }
  public static KeyFingerprint FromBase64(string base64Data) {
    if (base64Data == null) {
      throw new ArgumentNullException(ez.fo(3368));
    }
    byte[] data;
    try {
      data = Convert.FromBase64String(base64Data);
    }
    catch(FormatException) {
      // Malformed Base64 is reported as ArgumentException rather than FormatException.
      throw new ArgumentException(ez.fo(733), ez.fo(3368));
    }
    return new KeyFingerprint(data);
  }
  [EditorBrowsable(EditorBrowsableState.Never)]
  [Obsolete("ToArray() method has been deprecated. Please use ToArray(SignatureHashAlgorithm) instead.", false)]
  [Browsable(false)]
  public byte[] ToArray() {
    return this.ToArray(SignatureHashAlgorithm.SHA256);
  }
  public override string ToString() {
    return this.Format(SignatureHashAlgorithm.SHA256, true);
  }
  public byte[] ToArray(SignatureHashAlgorithm algorithm) {
    byte[] data = this.data;
    // An unlisted algorithm maps to default, the zero HashingAlgorithmId, which still receives
    // AlgorithmFlag.
    HashingAlgorithmId hashAlgId = algorithm switch {
      SignatureHashAlgorithm.MD5SHA1 => HashingAlgorithmId.MD5SHA1, SignatureHashAlgorithm.SHA1 => HashingAlgorithmId.SHA1, SignatureHashAlgorithm.MD5 => HashingAlgorithmId.MD5, SignatureHashAlgorithm.SHA224 => HashingAlgorithmId.SHA224, SignatureHashAlgorithm.SHA256 => HashingAlgorithmId.SHA256, SignatureHashAlgorithm.SHA384 => HashingAlgorithmId.SHA384, SignatureHashAlgorithm.SHA512 => HashingAlgorithmId.SHA512, _ => default,
    };
    hashAlgId |= AlgorithmFlag;
    return new ppntl(hashAlgId).cbfyd(data);
  }
  public string ToHexString(SignatureHashAlgorithm algorithm) {
    return this.Format(algorithm, false);
  }
  public string Format(SignatureHashAlgorithm algorithm, bool base64) {
    byte[] fingerprint = this.ToArray(algorithm);
    if (base64) {
      // Base64 output drops its trailing '=' padding. Hex output is lower-case bytes joined by
      // colons, e.g. {0xAB, 0x0C} gives "ab:0c".
      return Convert.ToBase64String(fingerprint).TrimEnd('=');
    }
    return BitConverter.ToString(fingerprint).ToLower(CultureInfo.InvariantCulture).Replace('-', ':');
  }
}
