/*
 * Computes a value from a base key and a transcript hash through muiuk.uipga and the hash service
 * provider, and checks a received value against a fresh computation. mykza and nvpke compute the
 * same result. tjudk and gixxo both recompute it and compare with qhuzd.yvheo. After Dispose every
 * public method throws through jywhk before doing any work.
 */
using System;
using Rebex;
using Rebex.Security.Cryptography;

namespace idwzl
{
    internal class uyyfz : kpzll, ifptx, IDisposable
    {

        /// <summary>
        /// Passed unchanged to muiuk.uipga on every computation. The constructor rejects null.
        /// </summary>
        private readonly dqpxd hashServiceProvider;

        private bool disposed;

        public uyyfz(dqpxd hashServiceProvider)
        {
            if (hashServiceProvider == null)
            {
                throw new ArgumentNullException("hashServiceProvider");
            }

            this.hashServiceProvider = hashServiceProvider;
        }



        public supgy<byte> mykza(npcyc baseKey, oindw transcriptHash, HashingAlgorithmId hashAlgorithm)
        {
            jywhk();
            // The base key must have grtum set and non-empty bytes (xqtds), and the transcript
            // hash bytes (uevej) must be non-empty. The other three public methods apply the same
            // checks.
            if (!baseKey.grtum || baseKey.xqtds.ffiau)
            {
                throw new ArgumentException("baseKey");
            }
            if (transcriptHash.uevej.ffiau)
            {
                throw new ArgumentException("transcriptHash");
            }

            return ComputeVerifyData(baseKey, transcriptHash, hashAlgorithm);
        }

        public bool tjudk(npcyc baseKey, oindw transcriptHash, supgy<byte> clientVerifyData, HashingAlgorithmId hashAlgorithm)
        {
            jywhk();
            if (!baseKey.grtum || baseKey.xqtds.ffiau)
            {
                throw new ArgumentException("clientHandshakeTrafficSecret");
            }

            if (transcriptHash.uevej.ffiau)
            {
                throw new ArgumentException("transcriptHash");
            }

            if (clientVerifyData.ffiau)
            {
                throw new ArgumentException("clientVerifyData");
            }

            supgy<byte> expected = ComputeVerifyData(baseKey, transcriptHash, hashAlgorithm);
            // The comparison runs over expected.gecka bytes, the length of the freshly computed
            // value, starting at offset 0 in both arrays.
            return qhuzd.yvheo(expected.xysmw(), 0, clientVerifyData.xysmw(), 0, expected.gecka);
        }

        public supgy<byte> nvpke(npcyc baseKey, oindw transcriptHash, HashingAlgorithmId hashAlgorithm)
        {
            jywhk();
            if (!baseKey.grtum || baseKey.xqtds.ffiau)
            {
                throw new ArgumentException("baseKey");
            }
            if (transcriptHash.uevej.ffiau)
            {
                throw new ArgumentException("transcriptHash");
            }

            return ComputeVerifyData(baseKey, transcriptHash, hashAlgorithm);
        }

        public bool gixxo(npcyc baseKey, oindw transcriptHash, supgy<byte> serverVerifyData, HashingAlgorithmId hashAlgorithm)
        {
            jywhk();
            if (!baseKey.grtum || baseKey.xqtds.ffiau)
            {
                throw new ArgumentException("baseKey");
            }
            if (transcriptHash.uevej.ffiau)
            {
                throw new ArgumentException("transcriptHash");
            }

            if (serverVerifyData.ffiau)
            {
                throw new ArgumentException("serverVerifyData");
            }

            supgy<byte> expected = ComputeVerifyData(baseKey, transcriptHash, hashAlgorithm);
            return qhuzd.yvheo(expected.xysmw(), 0, serverVerifyData.xysmw(), 0, expected.gecka);
        }

        /// <summary>
        /// Only sets the flag. Once it is set, jywhk turns each later call into a disposed-object
        /// failure through hlyon.mtauv.
        /// </summary>
        public void Dispose()
        {
            if (!disposed)
            {
                disposed = true;
            }
        }

        protected virtual void jywhk()
        {
            if (disposed)
            {
                hlyon.mtauv(GetType());
            }
        }

        protected void kvhkm(bool disposing)
        {
        }

        private supgy<byte> ComputeVerifyData(npcyc baseKey, oindw transcriptHash, HashingAlgorithmId hashAlgorithm)
        {
            return muiuk.uipga(hashServiceProvider, baseKey, transcriptHash, hashAlgorithm);
        }
    }
}
