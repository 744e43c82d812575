/*
 * Stretches a deriver's output to any requested length. The first block hashes the exchange hash,
 * a letter and the session id. Each later block hashes the exchange hash plus all blocks produced
 * so far.
 */
using System;
using System.IO;
namespace akjei;
internal class SessionKeyGenerator {
  readonly KeyDerivation deriver;
  readonly byte[] exchangeHash;
  readonly byte[] sessionId;
  public SessionKeyGenerator(KeyDerivation deriver, byte[] H, byte[] session_id) {
    this.deriver = deriver;
    this.exchangeHash = H;
    this.sessionId = session_id;
  }
  public byte[] GetKey(char letter, int requiredBytes) {
    if (requiredBytes == 0) {
      return new byte[0];
    }
    MemoryStream seed = new MemoryStream();
    seed.Write(this.exchangeHash, 0, exchangeHash.Length);
    seed.WriteByte((byte)letter);
    seed.Write(this.sessionId, 0, this.sessionId.Length);
    byte[] result = this.deriver.Derive(null, seed.ToArray());
    // Cutting the seed back to the exchange hash drops the letter and session id, so later seeds
    // are the exchange hash followed by every prior block.
    seed.SetLength(this.exchangeHash.Length);
    byte[] final = new byte[requiredBytes];
    int pos = 0;
    while (true) {
      // With a 32-byte digest and 40 required bytes, the first block supplies 32 bytes and a
      // second derivation supplies the last 8.
      int bytes = Math.Min(result.Length, requiredBytes - pos);
      Array.Copy(result, 0, final, pos, bytes);
      pos = pos + bytes;
      if (pos == requiredBytes) {
        break;
      }
      seed.Write(result, 0, result.Length);
      result = this.deriver.Derive(null, seed.ToArray());
    }
    return final;
  }
}
