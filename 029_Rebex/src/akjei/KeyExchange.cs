/*
 * Base for key exchange methods. It keeps the negotiated host key algorithm name and gives
 * subclasses helpers for ProcessReply. The helpers write big-endian length-prefixed blocks and
 * integers, pad a leading high byte, and check a host key blob and its signature over the exchange
 * hash.
 */
using System;
using System.IO;
using Rebex.Net;
namespace akjei;
internal abstract class KeyExchange {
  readonly string hostKeyAlgorithm;
  public KeyExchange(string hostKeyAlgorithm) {
    this.hostKeyAlgorithm = hostKeyAlgorithm;
  }
  protected static void WriteBlock(Stream stream, byte[] data) {
    byte[] length = BitConverter.GetBytes(data.Length);
    if (BitConverter.IsLittleEndian) {
      Array.Reverse(length, 0, length.Length);
    }
    stream.Write(length, 0, length.Length);
    stream.Write(data, 0, data.Length);
  }
  protected static void WriteInt32(Stream stream, int v) {
    byte[] length = BitConverter.GetBytes(v);
    if (BitConverter.IsLittleEndian) {
      Array.Reverse(length, 0, length.Length);
    }
    stream.Write(length, 0, length.Length);
  }
  /// <summary>
  /// A key of the wrong type or an unparsable certificate throws. A signature that fails to verify
  /// is instead returned as an aykut for the caller to raise. A null result means the key matched
  /// and the signature verified.
  /// </summary>
  protected aykut VerifyHostKey(byte[] f, byte[] sig, byte[] exchangeHash, out qamzg hostKey) {
    SshHostKeyAlgorithm algType = qamzg.rwhxy(hostKeyAlgorithm);
    if (algType == SshHostKeyAlgorithm.Certificate) {
      hostKey = qamzg.pnmea(f, hostKeyAlgorithm);
      if (hostKey == null) {
        throw new aykut(bvpxs.sdgsc, ez.fo(140));
      }
    }
    else {
      hostKey = new qamzg(f);
      if (hostKey.dncaa != algType) {
        throw new aykut(bvpxs.sdgsc, ez.fo(140));
      }
    }
    if (!hostKey.nydht(sig, exchangeHash, hostKeyAlgorithm)) {
      return new aykut(bvpxs.sdgsc, ez.fo(175));
    }
    return null;
  }
  /// <summary>
  /// A first byte of 0x80 or more gets a zero byte prepended, e.g. {0x9A, 0x01} becomes {0x00,
  /// 0x9A, 0x01}, so the value reads as positive. An empty array throws on data[0].
  /// </summary>
  internal static byte[] EnsurePositive(byte[] data) {
    if (data[0] >= 0x80) {
      var expandedData = new byte[data.Length + 1];
      data.CopyTo(expandedData, 1);
      return expandedData;
    }
    return data;
  }
  protected void LogHostKeyAlgorithm(imzqe packer) {
    packer.zbgpg(eydcd.ncudm, ez.fo(64), hostKeyAlgorithm);
  }
  public abstract void ProcessReply(imzqe request, byte[] rawF, byte[] sharedSecret, byte[] exchangeHash, byte[] sessionId, out KeyDerivation deriver, out byte[] key, out qamzg hostKey);
}
