/*
 * Encrypts outgoing records with an authenticated cipher. czlns frames the payload and pads it to
 * a 16-byte multiple, then stores the running counter into the nonce. It encrypts in place with
 * the 4-byte length header as associated data and places a 16-byte tag after the ciphertext. zeajp
 * decodes what it produces.
 */
using System;
using Rebex;
using SystemExtensions;
namespace briletia {
internal class ersuj: bwvgj {
private readonly qypnf cipher;
private readonly int blockSize;
private readonly byte[] iv;
private readonly byte[] associatedData;
private long counter;
[bsvfq]
private ekhih<byte> ivSegment;
[bsvfq]
private ekhih<byte> associatedDataSegment;
public ersuj(ktzkd previousState, qypnf transform, byte[] nonce, int? compressionLevel): base(previousState, null, compressionLevel) {
cipher = transform;
blockSize = Math.Max(16, 8);
iv = nonce;
ivSegment = nonce;
// Starting counter derived from the nonce at offset 4; it rises by one per record.
counter = ncsej.hutwq(nonce, 4);
associatedData = new byte[4];
associatedDataSegment = associatedData;
}
public override int czlns(byte[] aBuffer, int aOff, byte[] outBuffer) {
int aLen = ccyfi(aBuffer, aOff, outBuffer, 0);
int count = WritePadding(outBuffer, aLen);
ncsej.pfbwn(iv, 4, counter);
counter++;
Array.Copy(outBuffer, 0, associatedData, 0, 4);
var data = new ekhih<byte>(outBuffer, 4, count);
var tag = new ekhih<byte>(outBuffer, data.bmsin + 4, 16);
count = cipher.ttrvy(data, data, ivSegment, tag, associatedDataSegment);
zhhqu();
return count + 4 + 16;
}
private int WritePadding(byte[] buf, int dataLen) {
int totalLen = (dataLen / blockSize + 1) * blockSize;
int pad = totalLen - dataLen - 1;
// Example: dataLen 30 gives totalLen 32 and pad 1, which is below 4, so pad becomes 17 and
// totalLen 48, and len then matches totalLen.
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
((IDisposable)cipher).Dispose();
base.lsmux();
}
}
}
