/*
 * Holds a checksum as an algorithm plus digest bytes, and computes digests of streamed data,
 * optionally one digest per fixed-size block joined into one array. ComputeBlocks calls HashBlock
 * once per block, while pvepb and hetoa supply the read delegate and the hash object.
 */
using System;
using Rebex;
using Rebex.IO;
using Rebex.Security.Cryptography;
using System.IO;

namespace przdo;

public partial struct ilmoj : IComparable {
  private readonly ChecksumAlgorithm rfcrb;
  private readonly byte[] pivqi;
  private string cobad;

  public ChecksumAlgorithm ueeks => rfcrb;

  /// <summary>
  /// Returns a copy so callers cannot change the stored digest.
  /// </summary>
  public byte[] gpwhj() => (byte[])pivqi.Clone();

  public string lhnwt => ToString();

  public ilmoj(ChecksumAlgorithm algorithm, byte[] checksum) {
    jhege.lwtqo(algorithm, "NOT NULL");
    rfcrb = algorithm;
    pivqi = checksum;
    cobad = null;
  }

  internal ilmoj(byte[] checksum) {
    // Clears every field first, which leaves the algorithm at its default value.
    this = default;
    pivqi = checksum;
    cobad = null;
  }

  public static implicit operator string(ilmoj checksum) => checksum.ToString();

  public override bool Equals(object obj) => CompareTo(obj) == 0;

  public override int GetHashCode() {
    uint hash = 0;
    // Rotates the hash left by one bit and XORs in each byte. Bytes {1, 2} give 1, then 2 XOR 2 =
    // 0.
    for(uint index = 0; index < pivqi.Length; index++) {
      uint next = pivqi[index] ^ (hash << 1 | hash >> 31);
      hash = next; }
    return (int)hash; }

  public override string ToString() {
    string text = cobad;
    return text ??= (cobad = roihn.spkpf(pivqi)); }

  private static ulong HashBlock(Func<byte[], int, int, int> read, ulong length, lhecm hash, out byte[] digest) {
    hash.gimdd();

    byte[] buffer = new byte[65536];
    ulong remaining = length;
    int requested;
    int count;

    // Reads at most 65536 bytes per call and stops after a short read or once length is used up.
    // Length 100000 takes requests of 65536 and then 34464. The method returns the number of bytes
    // actually hashed.
    do {
      requested = (int)Math.Min(remaining, 65536);
      count = read(buffer, 0, requested);
      if(count > 0) {
        hash.cltej(buffer, 0, count);
        remaining -= (ulong)count; }
    }
    while(count >= requested && remaining != 0);

    digest = hash.vgfke();

    return length - remaining; }

  internal static byte[] hetoa(irckp source, lhecm hash, ulong length, uint blockSize) => ComputeBlocks(source.dksmi, hash, length, blockSize);

  internal static byte[] pvepb(Stream stream, ChecksumAlgorithm algorithm, ulong length, uint blockSize) {
    using(kudfu provider = new kudfu((HashingAlgorithmId)algorithm, true))
    using(lhecm hash = provider.eqnbb())
      return ComputeBlocks(stream.Read, hash, length, blockSize); }

  private static byte[] ComputeBlocks(Func<byte[], int, int, int> read, lhecm hash, ulong length, uint blockSize) {
    byte[] first = null;

    twroe<byte[], vkxah<byte[]>> blocks = default;

    // Length 0 means reading until the source ends, and blockSize 0 makes one block cover
    // everything.
    ulong remaining = length == 0 ? ulong.MaxValue : length;
    ulong processed;
    ulong requested;

    byte[] digest;

    do {
      requested = (blockSize == 0 ? remaining : Math.Min(blockSize, remaining));
      processed = HashBlock(read, requested, hash, out digest);

      if(processed > 0) {
        if(first == null)
          first = digest;
        else {
          // The list is created only when a second digest arrives, so a single block returns its
          // digest directly without copying.
          if(blocks.qnuul) {
            blocks = iqqoe.pjaue<byte[]>(8);
            blocks.tokew(first); }
          blocks.tokew(digest); }
        remaining -= processed; }
    }
    while(processed != 0 && (remaining != 0 && processed >= requested));

    if(blocks.qnuul)
      return first ?? jmxie.fooob;

    // Every digest comes from the same hash object and uses the first one's length. BlockSize 4096
    // over 10000 bytes gives three digests joined in order.
    int size = blocks[0].Length;

    byte[] result = new byte[blocks.mjxoz * size];
    int index = 0;

    while(index < blocks.mjxoz) {
      Array.Copy(blocks[index], 0, result, index * size, size);
      index++; }

    blocks.qbyas();
    return result;
  }
}
