/*
 * A keyed MD5 or SHA1 hash built from a secret and fixed pads. The inner digest covers the data,
 * the secret and the inner pad, with mode deciding whether the secret and pad go before or after
 * the data. The outer digest is computed over the secret, the outer pad, then the inner digest.
 * Data arrives through wujue, ahiak finishes the value, and ihatq discards the inner state so the
 * next wujue starts a new one.
 */
using Rebex.Security.Cryptography;
using System;
using System.Security.Cryptography;

namespace kkyzm
{

    internal class imdlz : wntya, global::System.IDisposable
    {
        private wntya innerHash;
        private HashingAlgorithmId algorithm;
        private byte[] innerPad;
        private byte[] outerPad;
        private wimji mode;
        private byte[] secret;
        public int HashSize
        {
            get;
            private set;
        }
        public imdlz(HashingAlgorithmId algorithm, wimji mode)
            : this(algorithm, null, mode)
        {
        }
        /// <summary>
        /// Rejects any algorithm other than SHA1 and MD5. HashSize is in bits, 160 for SHA1 and 128
        /// for MD5.
        /// </summary>
        public imdlz(HashingAlgorithmId algorithm, byte[] secret, wimji mode)
        {
            checked
            {
                int padLength;
                if (algorithm != HashingAlgorithmId.SHA1)
                {
                    if (algorithm != HashingAlgorithmId.MD5)
                    {
                        throw new ArgumentException(go.hd(1029));
                    }
                    // MD5 uses 48 bytes of each pad and SHA1 uses 40. The inner pad is filled with
                    // 54 and the outer pad with 92.
                    padLength = 48;
                    this.HashSize = 128;
                }
                else
                {
                    padLength = 40;
                    this.HashSize = 160;
                }
                this.algorithm = algorithm;
                this.mode = mode;
                this.innerPad = new byte[padLength];
                this.outerPad = new byte[padLength];
                for (int i = 0; i < padLength; i++)
                {
                    this.innerPad[i] = 54;
                    this.outerPad[i] = 92;
                }
                // Without a secret, a random 64-byte secret is generated, so the resulting values
                // cannot be reproduced by another instance.
                if (secret == null)
                {
                    RandomNumberGenerator rng = qzgdz.kpmml();
                    this.secret = new byte[64];
                    rng.GetBytes(this.secret);
                    return;
                }
                // A caller's secret is copied, so later changes to the caller's array have no
                // effect.
                this.secret = (byte[])secret.Clone();
            }
        }
        public void ihatq()
        {
            this.innerHash = null;
        }
        /// <summary>
        /// The first call after construction or ihatq creates the inner hash. In mode 0, it also
        /// feeds in the secret and inner pad ahead of any data.
        /// </summary>
        public void wujue(byte[] buffer, int offset, int count)
        {
            if (this.innerHash == null)
            {
                this.innerHash = new whqst(this.algorithm).osmrz();
                if (this.mode == 0)
                {
                    this.innerHash.wujue(this.secret, 0, this.secret.Length);
                    this.innerHash.wujue(this.innerPad, 0, this.innerPad.Length);
                }
            }
            this.innerHash.wujue(buffer, offset, count);
        }
        public byte[] ahiak()
        {
            return this.fanfi(this.innerHash);
        }
        /// <summary>
        /// Accepts any inner hash state, not only this instance's own. In a nonzero mode, it
        /// appends the secret and inner pad to that state before finishing it.
        /// </summary>
        public byte[] fanfi(wntya inner)
        {
            if (this.mode != 0)
            {
                inner.wujue(this.secret, 0, this.secret.Length);
                inner.wujue(this.innerPad, 0, this.innerPad.Length);
            }
            wntya outer = new whqst(this.algorithm).osmrz();
            outer.wujue(this.secret, 0, this.secret.Length);
            outer.wujue(this.outerPad, 0, this.outerPad.Length);
            byte[] result = inner.ahiak();
            outer.wujue(result, 0, result.Length);
            result = outer.ahiak();
            ((IDisposable)outer).Dispose();
            return result;
        }
        /// <summary>
        /// Disposes only the inner hash. The outer hash is already disposed inside fanfi.
        /// </summary>
        public void Dispose()
        {
            ((IDisposable)this.innerHash)?.Dispose();
        }
    }
}
