#nullable      enable annotations
#pragma warning disable IDE0060 // Unused parameters should be renamed.

using System;
using Rebex.Security.Cryptography;

namespace tzguv
{
    internal class mebja : bqwpw
    {
        public const int bsqju = 32;

        public const int dbaly = 64;

        public kdffz etpyv(cjsck reader, string keyType)
        {
            // The first field must be 32 bytes and is then discarded; only the 64-byte second
            // field is used to build the key.
            if (reader.lzwpv().Length != bsqju)
            {
                throw new ArgumentException();
            }
            byte[] keyData = reader.lzwpv();
            if (keyData.Length != dbaly)
            {
                throw new ArgumentException();
            }
            return new kdffz(new qnbce((wizuq)"1.3.101.112"), keyData, (byte[])null, AsymmetricKeyAlgorithmId.EdDsa);
        }

        public eotpa inavr(kdffz key, string keyType)
        {
            byte[] publicKey = key.hnjak();
            cjsck privateBlob = new cjsck();
            // Written as public key then private data, the order in which etpyv reads and
            // length-checks them.
            privateBlob.erzxe(publicKey);
            privateBlob.erzxe(key.djpbj());
            cjsck publicBlob = new cjsck();
            publicBlob.jtzzz(keyType);
            publicBlob.erzxe(publicKey);
            return new eotpa(publicBlob.ddhgk(), privateBlob.ddhgk());
        }
    }
}

#nullable restore
#pragma warning restore IDE0060 // Unused parameters should be renamed.
