/*
 * Computes the SSL 3.0 MAC as an IHashTransform. Process streams data into a lazily created inner
 * hash, and GetHash wraps that inner digest in an outer hash of secret, pad2 and the digest. The
 * vifqx mode decides whether secret and pad1 enter the inner hash before the data or after it, in
 * Finish.
 */
using Rebex.Security.Cryptography;
using System;
using System.Security.Cryptography;

namespace idwzl
{
    /// <summary>
    /// The class implements the SSL 3.0 MAC: hash(secret + pad2 + hash(secret + pad1 + data)).
    /// </summary>
    internal class Ssl3Mac : IHashTransform, IDisposable
    {
        IHashTransform innerHash;
        HashingAlgorithmId algorithm;
        byte[] pad1;
        byte[] pad2;
        vifqx mode;
        byte[] secret;
        int hashSize;

        public int HashSize
        {
            get { return this.hashSize; }
            private set { this.hashSize = value; }
        }
        
        public Ssl3Mac(HashingAlgorithmId algorithm, vifqx mode)
            : this(algorithm, null, mode)
        {
        }

        public Ssl3Mac(HashingAlgorithmId algorithm, byte[] secret, vifqx mode)
        {
            int e, i;
            switch (algorithm)
            {
                // Pad lengths follow SSL 3.0: 40 bytes for SHA-1 and 48 for MD5. HashSize is in
                // bits.
                case HashingAlgorithmId.SHA1: e = 40; this.HashSize = 160;  break;
                case HashingAlgorithmId.MD5: e = 48; this.HashSize = 128; break;
                default: throw new ArgumentException("Unsupported algorithm.");
            }

            this.algorithm = algorithm;            
            this.mode = mode;

            this.pad1 = new byte[e];
            this.pad2 = new byte[e];

            for (i = 0; i < e; ++i)
            {
                this.pad1[i] = 0x36;
                this.pad2[i] = 0x5C;
            }

            if (secret == null)
            {
                // With no secret given, a random 64-byte one is generated.
                this.secret = CryptoHelper.GetRandomBytes(64);
            }
            else
            {
                // Cloned so later changes to the caller's array do not affect the MAC.
                this.secret = (byte[])secret.Clone();
            }
        }

        public void Reset()
        {
            // Only drops the reference; the next Process starts a new inner hash.
            this.innerHash = null;
        }

        public void Process( byte[] array, int ibStart, int cbSize )
        {
            if ( this.innerHash == null ) {
                innerHash = new HashingAlgorithm( this.algorithm ).CreateTransform();
                // In Xxebk mode the secret and pad1 are put in before the first data.
                if ( this.mode == vifqx.Xxebk ) {
                    innerHash.Process( this.secret, 0, this.secret.Length );
                    innerHash.Process( this.pad1, 0, this.pad1.Length );
                }
            }
            this.innerHash.Process( array, ibStart, cbSize );
        }

        public byte[] GetHash() 
        {
            // innerHash is not cleared here, so Reset is needed before the next message.
            return this.Finish(this.innerHash);
        }

        public byte[] Finish(IHashTransform inner)
        {
            // In any other mode they are appended after the data here instead.
            if ( this.mode != vifqx.Xxebk ) {
                inner.Process( this.secret, 0, this.secret.Length );
                inner.Process( this.pad1, 0, this.pad1.Length );
            }

            // outer hash: secret + pad2 + inner hash
            IHashTransform g = new HashingAlgorithm( this.algorithm ).CreateTransform();

            g.Process( this.secret, 0, this.secret.Length );
            g.Process( this.pad2, 0, this.pad2.Length );

            byte[] data = inner.GetHash();

            g.Process( data, 0, data.Length );
            data = g.GetHash();

            ((IDisposable)g).Dispose();

            return data;
        }

        public void Dispose()
        {
            if (this.innerHash != null)
            {
                ((IDisposable)this.innerHash).Dispose();
            }
        }
    }
}
