/*
 * Holds a TLS/SSL pre-master secret and derives 48 bytes from it through the PRF in lbtdb,
 * choosing the hash from the protocol version.
 */
using idwzl;
using Rebex;
using Rebex.Net;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;
using System;
using System.Text;

namespace idwzl
{
    /// <summary>
    /// SSL3/TLS1.0/1.1/1.2 Pre Master Secret
    /// </summary>
    internal class PreMasterSecret : TlsKeyDeriver
    {
        readonly byte[] secret;

        public byte[] Secret { get { return secret; } }

        public PreMasterSecret(byte[] secret)
        {
            this.secret = secret;
        }

        public override byte[] DeriveKey(TlsProtocol protocol, string label, SignatureHashAlgorithm hashAlgorithm, byte[] seed)
        {
            // Versions before 0x0303 (TLS 1.2) use the combined MD5/SHA-1 PRF whatever hash the
            // caller asked for.
            if ((int)protocol < 0x0303) hashAlgorithm = SignatureHashAlgorithm.MD5SHA1;
            
            lbtdb g = new lbtdb(hashAlgorithm, secret, label, seed);

            try
            {
                return g.GetBytes( 48 );
            }
            finally
            {
                g.Reset();
            }
        }

        public override void Dispose()
        {
            // Zeroes the array passed to the constructor in place, so the Secret property and any
            // other holder of that array see zeros afterwards.
            Array.Clear( secret, 0, secret.Length );      
        }
    }
}
