/*
 * Computes a two-level keyed digest over MD5 or SHA-1, using fixed pads of 0x36 and 0x5C bytes: 48
 * of each for MD5 and 40 for SHA-1. Data fed through ryjvy goes into an inner hash created on
 * first use. zxfjo or yjlan then hashes key, outer pad and the inner result in a new outer hash.
 * The type field decides where key and inner pad enter the inner hash: before the data when it is
 * zero, after it otherwise. fxmoh drops the running inner hash so the next ryjvy starts over.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using Rebex;
using Rebex.IO;
using Rebex.Net;
using Rebex.Security;
using Rebex.Security.Cryptography;
using Rebex.Security.Certificates;

namespace digll
{
    internal class pnqlv : bbeon, IDisposable
    {
        private HashingAlgorithmId algorithm;
        private int hashSize;
        public int HashSize
        {
            get => hashSize;
            private set => hashSize = value;
        }

        private bbeon innerHash;

        private byte[] innerPad;

        private byte[] outerPad;

        private jqqvt type;

        private byte[] key;

        public pnqlv(HashingAlgorithmId alg, jqqvt type) : this(alg, null, type)
        {
        }

        public pnqlv(HashingAlgorithmId alg, byte[] rgbKey, jqqvt type)
        {
            switch (alg)
            {
                case HashingAlgorithmId.SHA1:
                    {
                        int padLength = 40;
                        this.HashSize = 160;
                        this.algorithm = alg;
                        this.type = type;
                        this.innerPad = new byte[padLength];
                        this.outerPad = new byte[padLength];
                        for (int i = 0; i < padLength; i++)
                        {
                            this.innerPad[i] = 54;
                            this.outerPad[i] = 92;
                        }
                        // Without a key, 64 random bytes from bnvhi.yqhqt are used. A supplied key
                        // is cloned, so later changes to the caller's array have no effect.
                        if (rgbKey == null)
                        {
                            RandomNumberGenerator randomNumberGenerator = bnvhi.yqhqt();
                            this.key = new byte[64];
                            randomNumberGenerator.GetBytes(this.key);
                        }
                        else
                        {
                            this.key = (byte[])rgbKey.Clone();
                        }

                        break;
                    }
                case HashingAlgorithmId.MD5:
                    {
                        int padLength = 48;
                        this.HashSize = 128;
                        this.algorithm = alg;
                        this.type = type;
                        this.innerPad = new byte[padLength];
                        this.outerPad = new byte[padLength];
                        for (int i = 0; i < padLength; i++)
                        {
                            this.innerPad[i] = 54;
                            this.outerPad[i] = 92;
                        }
                        if (rgbKey == null)
                        {
                            RandomNumberGenerator randomNumberGenerator = bnvhi.yqhqt();
                            this.key = new byte[64];
                            randomNumberGenerator.GetBytes(this.key);
                        }
                        else
                        {
                            this.key = (byte[])rgbKey.Clone();
                        }

                        break;
                    }
                default:
                    // Only SHA-1 and MD5 are accepted.
                    throw new ArgumentException(global::et.fi(338));
            }
        }

        public void fxmoh()
        {
            // The next ryjvy creates a new inner hash and, for type zero, seeds it again with key
            // and inner pad.
            this.innerHash = null;
        }

        public void ryjvy(byte[] p0, int p1, int p2)
        {
            if (this.innerHash == null)
            {
                this.innerHash = new vnwav(this.algorithm).efchr();
                // For type zero, key and inner pad go in once, before any data.
                if (this.type == 0)
                {
                    this.innerHash.ryjvy(this.key, 0, this.key.Length);
                    this.innerHash.ryjvy(this.innerPad, 0, this.innerPad.Length);
                }
            }

            this.innerHash.ryjvy(p0, p1, p2);
        }

        public byte[] zxfjo()
        {
            return this.yjlan(this.innerHash);
        }

        /// <summary>
        /// Accepts any inner hash, so a caller can finish one it filled itself. For non-zero type,
        /// key and inner pad are appended here, after the data. Example for MD5 with a 16-byte key
        /// and type zero: inner hashes 16 key bytes, 48 pad bytes and the data; outer hashes 16 key
        /// bytes, 48 pad bytes and the 16-byte inner digest.
        /// </summary>
        public byte[] yjlan(bbeon inner)
        {
            if (this.type != 0)
            {
                inner.ryjvy(this.key, 0, this.key.Length);
                inner.ryjvy(this.innerPad, 0, this.innerPad.Length);
            }

            bbeon outer = new vnwav(this.algorithm).efchr();
            outer.ryjvy(this.key, 0, this.key.Length);
            outer.ryjvy(this.outerPad, 0, this.outerPad.Length);
            byte[] innerResult = inner.zxfjo();
            outer.ryjvy(innerResult, 0, innerResult.Length);
            byte[] result = outer.zxfjo();
            ((IDisposable)outer).Dispose();
            return result;
        }

        /// <summary>
        /// Disposes the running inner hash, if one exists since creation or the last reset.
        /// </summary>
        public void Dispose()
        {
            ((IDisposable)this.innerHash)?.Dispose();
        }
    }
}
