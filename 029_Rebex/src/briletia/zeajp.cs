/*
 * Decodes incoming records sealed with an authenticated cipher, as the counterpart of ersuj. gydix
 * reads the 4-byte header and asks for the payload plus a 16-byte tag. jwkix then sets the next
 * counter into the nonce, decrypts in place with the header as associated data, and checks the
 * padding before handing on the payload.
 */
using System;
using System.Security;
using Rebex;
using SystemExtensions;
namespace briletia {
internal class zeajp: grsgi {
private readonly yzced cipher;
private readonly byte[] iv;
private readonly byte[] associatedData;
private int pendingLength;
private long counter;
[bsvfq]
private ekhih<byte> ivSegment;
[bsvfq]
private ekhih<byte> associatedDataSegment;
public zeajp(ktzkd previousState, yzced transform, byte[] nonce, bool zlib): base(previousState, null, zlib) {
cipher = transform;
iv = nonce;
counter = ncsej.hutwq(nonce, 4);
associatedData = new byte[4];
pendingLength = -1;
ivSegment = nonce;
associatedDataSegment = associatedData;
}
public override int cwodw => 4;
public override int uiqcb(byte[] buffer, int offset, int length) {
if (pendingLength >= 0) throw new InvalidOperationException(fb.fq(23858));
return 4;
}
public override int gydix(byte[] buffer, int offset, int length) {
byte op = buffer[offset];
if (op != 0) throw new nzaay(cefog.uxefh, fb.fq(23851));
int len = buffer[offset + 1] * 65536 +
buffer[offset + 2] * 256 +
buffer[offset + 3];
pendingLength = len;
return len + 4 + 16;
}
public override int jwkix(ArraySegment<byte> tlsrec, out byte[] newRecord) {
int dataLen = pendingLength;
if (dataLen < 0) throw new InvalidOperationException(fb.fq(23858));
int len;
try {
ncsej.pfbwn(iv, 4, counter);
// The counter advances before decryption, so it moves on even if this record fails.
counter++;
Array.Copy(tlsrec.Array, tlsrec.Offset + 0, associatedData, 0, 4);
var data = new ekhih<byte>(tlsrec.Array, tlsrec.Offset + 4, dataLen);
var tag = new ekhih<byte>(tlsrec.Array, tlsrec.Offset + 4 + dataLen, 16);
cipher.xoesb(data, data, ivSegment, tag, associatedDataSegment);
int padLen = tlsrec.Array[tlsrec.Offset + 4];
// Padding under 4 bytes or an empty payload is refused; the catch below rewraps these errors as
// cefog.ahehn.
if (padLen < 4) throw new nzaay(cefog.uxefh, fb.fq(23851));
len = dataLen - padLen - 1;
if (len < 1) throw new nzaay(cefog.uxefh, fb.fq(23851));
// Reset only on success, so after a failure uiqcb refuses the next header.
pendingLength = -1;
} catch (Exception e) {
throw new nzaay(cefog.ahehn, fb.fq(24185), e);
}
zhhqu();
return txppq(tlsrec, out newRecord, len);
}
public override void lsmux() {
((IDisposable)cipher).Dispose();
base.lsmux();
}
}
}
