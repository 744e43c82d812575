/*
 * Reads and writes EdDSA keys whose public part is exactly aedjq (32) bytes and private part
 * exactly kpnvn (64) bytes, with a fixed ozzlk value from aw.bq(20755).
 */
using System;
using Rebex.Security.Cryptography;

namespace soewi
{
    internal class nrgev : jjire
    {
        public const int aedjq = 32;

        public const int kpnvn = 64;

        public vcfdo ctvrn(pommh reader, string keyType)
        {
            var pkA = reader.ywtvd();
            // Any other length throws ArgumentException before the next field is read, so a
            // mismatched blob fails early.
            if (pkA.Length != aedjq)
            {
                throw new ArgumentException();
            }
            var skA = reader.ywtvd();
            if (skA.Length != kpnvn)
            {
                throw new ArgumentException();
            }
            var qParam = new udscj((ozzlk)aw.bq(20755));
            return new vcfdo(qParam, skA, default(byte[]), AsymmetricKeyAlgorithmId.EdDsa);
        }

        public klftr vedjv(vcfdo key)
        {
            byte[] pkA;
            pkA = key.ymtet().kmkxg();
            pommh instance = new pommh();
            instance.wprxl(pkA);
            // The private blob holds the public bytes then zrbbz's output, the order ctvrn reads
            // back.
            instance.wprxl(key.zrbbz());
            pommh pommhInstance = new pommh();
            pommhInstance.ibbtc(aw.bq(14576));
            pommhInstance.wprxl(pkA);
            return new klftr(pommhInstance.wdqzz(), instance.wdqzz());
        }
    }
}
