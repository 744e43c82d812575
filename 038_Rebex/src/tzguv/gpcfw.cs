/*
 * Converts between an ECDSA key and two blobs. The private blob holds the curve name, the public
 * key and the private value, and the public blob holds the key type, the curve name and the public
 * key.
 */
#nullable      enable annotations
#pragma warning disable IDE0060 // Unused parameters should be renamed.

using Rebex.Security.Cryptography;

namespace tzguv
{
    internal class gpcfw : bqwpw
    {
        public kdffz etpyv(cjsck reader, string keyType)
        {
            // The leading curve-name field that inavr writes is skipped. The curve comes from the
            // key type instead, so the stored name has no effect on the result.
            reader.fvnaq();
            byte[] publicKey = reader.lzwpv();
            byte[] privateKey = reader.lzwpv();
            string curveName = uvwul.zsjrt(keyType);
            return new kdffz(new vouon(privateKey, publicKey, (wizuq)curveName), AsymmetricKeyAlgorithmId.ECDsa);
        }

        public eotpa inavr(kdffz key, string keyType)
        {
            byte[] publicKey = key.hnjak();
            cjsck privateBlob = new cjsck();
            string curveName = uvwul.secxg(key.jubwj);
            privateBlob.jtzzz(curveName);
            privateBlob.erzxe(publicKey);
            byte[] privateKeyData = key.djpbj();
            vouon privateKeyInfo = new vouon();
            // The encoded private key is parsed so that only its inner value is written, not the
            // whole structure.
            tsujt.oofeq(privateKeyInfo, privateKeyData);
            privateBlob.rvjyj(privateKeyInfo.cxfbq.egvkl);
            cjsck publicBlob = new cjsck();
            publicBlob.jtzzz(keyType);
            publicBlob.jtzzz(curveName);
            publicBlob.erzxe(publicKey);
            return new eotpa(publicBlob.ddhgk(), privateBlob.ddhgk());
        }
    }
}

#nullable restore
#pragma warning restore IDE0060 // Unused parameters should be renamed.
