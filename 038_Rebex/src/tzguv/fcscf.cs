/*
 * Converts between a key object and two blobs for composite and ML-DSA keys. etpyv reads a public
 * field and then a private field, and inavr writes the private blob in that same order, so its
 * output can be read back by etpyv.
 */
#nullable      enable annotations
#pragma warning disable IDE0060 // Unused parameters should be renamed.

using System;
using Rebex.Security.Cryptography;

namespace tzguv
{
    internal class fcscf : bqwpw
    {
        private const string mhnlq = "ssh-mldsa44-ed25519";

        public kdffz etpyv(cjsck reader, string keyType)
        {
            byte[] publicKey = reader.lzwpv();
            byte[] privateKey = reader.lzwpv();
            string compositeOid;
            // Only the exact composite type name gets the fixed OID; every other type falls
            // through to the name normalization below.
            if (keyType == mhnlq)
            {
                compositeOid = "1.3.6.1.5.5.7.6.39";
            }
            else
            {
                compositeOid = null;
            }
            if (compositeOid != null)
            {
                return new kdffz(qnbce.mjyov(compositeOid), privateKey, publicKey, (AsymmetricKeyAlgorithmId?)null);
            }
            // Example: "ssh-mldsa-44" loses "ssh-" to give "mldsa-44", then "mldsa-" becomes
            // "mldsa", giving "mldsa44" as the OID lookup name.
            if (keyType.StartsWith("ssh-", StringComparison.Ordinal))
            {
                keyType = keyType.Substring(4);
            }
            if (keyType.StartsWith("mldsa-", StringComparison.Ordinal))
            {
                keyType = "mldsa" + keyType.Substring(6);
            }
            qnbce algorithmOid = qnbce.mjyov(keyType);
            return new kdffz(new hezcq(keyType, (byte[])null, privateKey), publicKey, algorithmOid);
        }

        public eotpa inavr(kdffz key, string keyType)
        {
            byte[] publicKey = key.hnjak();
            cjsck privateBlob = new cjsck();
            // Public key first, then private key, matching the read order in etpyv.
            privateBlob.erzxe(publicKey);
            privateBlob.erzxe(key.bghmo());
            cjsck publicBlob = new cjsck();
            publicBlob.jtzzz(keyType);
            publicBlob.erzxe(publicKey);
            return new eotpa(publicBlob.ddhgk(), privateBlob.ddhgk());
        }
    }
}

#nullable restore
#pragma warning restore IDE0060 // Unused parameters should be renamed.
