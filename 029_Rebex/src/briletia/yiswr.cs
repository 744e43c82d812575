/*
 * Encodes outgoing records with a block transform and a MAC. czlns frames and pads the payload,
 * encrypts everything after the 4-byte header, then appends a MAC over header and ciphertext, the
 * order rtwts checks on receipt.
 */
using System;
using System.Security.Cryptography;
namespace briletia {
internal class yiswr: bwvgj {
private readonly ICryptoTransform cipher;
private readonly int blockSize;
private readonly int macLength;
public yiswr(ktzkd previousState, zgjhn mac, ICryptoTransform transform, int? compressionLevel): base(previousState, mac, compressionLevel) {
cipher = transform;
macLength = mac.HashSize / 8;
// A transform reporting 1 byte per block still pads to 8.
blockSize = Math.Max(cipher.InputBlockSize, 8);
}
public override int czlns(byte[] aBuffer, int aOff, byte[] outBuffer) {
int aLen = ccyfi(aBuffer, aOff, outBuffer, 0);
int count = WritePadding(outBuffer, aLen);
cipher.TransformBlock(outBuffer, 4, count, outBuffer, 4);
auage(outBuffer, 0, 4 + count).CopyTo(outBuffer, 4 + count);
return 4 + count + macLength;
}
private int WritePadding(byte[] buf, int dataLen) {
int totalLen = (dataLen / blockSize + 1) * blockSize;
int pad = totalLen - dataLen - 1;
// Padding shorter than 4 bytes gets one more block.
if (pad < 4) {
pad += blockSize;
totalLen += blockSize;
}
int len = dataLen + pad + 1;
if (len > 0xffffff) throw new nzaay(cefog.uxefh, abihk.qarlp(fb.fq(23810), (object)len));
ncsej.hjkil(buf, 0, len);
buf[4] = (byte)pad;
bfnni.zgiys(buf, dataLen + 5, pad);
return totalLen;
}
public override void lsmux() {
cipher.Dispose();
base.lsmux();
}
}
}
