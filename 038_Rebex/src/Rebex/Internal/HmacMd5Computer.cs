/*
 * Computes HMAC-MD5: the key is XORed into two 64-byte pad blocks, and the data is hashed after
 * the inner block, then that digest after the outer one.
 */
namespace Rebex.Internal {
using Rebex.Security.Cryptography;
internal class HmacMd5Computer {
private readonly byte[] key;
public HmacMd5Computer(byte[] key) {
if (key == null) {
throw new System.ArgumentNullException("key");
}
// Keys over the 64-byte block shrink to their MD5 digest so they fit.
if (key.Length > 64) {
key = Rebex.Security.Cryptography.HashingAlgorithm.ComputeHash(Rebex.Security.Cryptography.HashingAlgorithmId.MD5, key);
}
this.key = key;
}
public byte[] ComputeHash(byte[] data) {
Rebex.Security.Cryptography.HashingAlgorithm hash = new Rebex.Security.Cryptography.HashingAlgorithm(Rebex.Security.Cryptography.HashingAlgorithmId.MD5);
byte[] inner = new byte[64 + data.Length];
byte[] outer = new byte[64 + hash.HashSize / 8];
for (int i = 0; i < 64; i++) {
inner[i] = 54;
outer[i] = 92;
}
// Positions past the key keep the plain pad bytes, as zero padding would.
for (int m = 0; m < key.Length; m++) {
inner[m] ^= key[m];
outer[m] ^= key[m];
}
data.CopyTo(inner, 64);
data = hash.ComputeHash(inner);
data.CopyTo(outer, 64);
return hash.ComputeHash(outer);
}
}
}
