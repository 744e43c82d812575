/*
 * Decodes incoming records protected by a block transform and a MAC, with three calls per record.
 * uiqcb asks for the 4-byte header, gydix parses it and returns the full record size, and jwkix
 * checks the MAC over header and ciphertext before decrypting and passing the payload on.
 * pendingLength is -1 between records.
 */
using System;
using System.Security.Cryptography;
namespace briletia {
internal class rtwts: grsgi {
private readonly ICryptoTransform cipher;
private readonly int macLength;
private int pendingLength;
public rtwts(ktzkd previousState, zgjhn mac, ICryptoTransform transform, bool zlib): base(previousState, mac, zlib) {
cipher = transform;
macLength = mac.HashSize / 8;
pendingLength = -1;
}
public override int cwodw => 4;
public override int uiqcb(byte[] buffer, int offset, int length) {
if (pendingLength >= 0) throw new InvalidOperationException(fb.fq(23858));
return 4;
}
public override int gydix(byte[] buffer, int offset, int length) {
byte op = buffer[offset];
if (op != 0) throw new nzaay(cefog.uxefh, fb.fq(23851));
// Byte 0 must be zero and bytes 1-3 give a big-endian length, e.g. 00 00 01 20 is 288.
int len = buffer[offset + 1] * 65536 +
buffer[offset + 2] * 256 +
buffer[offset + 3];
pendingLength = len;
return len + 4 + macLength;
}
public override int jwkix(ArraySegment<byte> tlsrec, out byte[] newRecord) {
int dataLen = pendingLength;
if (dataLen < 0) throw new InvalidOperationException(fb.fq(23858));
bool differ = false;
byte[] mac = auage(tlsrec.Array, tlsrec.Offset, pendingLength + 4);
// Every MAC byte is compared, with no early exit on the first mismatch.
for (int i = 0; i < macLength; i++) {
differ |= (mac[i] != tlsrec.Array[tlsrec.Offset + pendingLength + 4 + i]);
}
if (differ) throw new nzaay(cefog.ahehn, fb.fq(24156));
try {
cipher.TransformBlock(tlsrec.Array, tlsrec.Offset + 4, pendingLength, tlsrec.Array, tlsrec.Offset + 4);
} catch (Exception e) {
throw new nzaay(cefog.ahehn, fb.fq(24185), e);
}
int padLen = tlsrec.Array[tlsrec.Offset + 4];
int count = txppq(tlsrec, out newRecord, pendingLength - padLen - 1);
pendingLength = -1;
return count;
}
public override void lsmux() {
cipher.Dispose();
base.lsmux();
}
}
}
