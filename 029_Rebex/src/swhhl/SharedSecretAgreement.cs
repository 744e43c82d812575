/*
 * Derives the TLS 1.3 shared secret from a local asymmetric key and the peer's key exchange data,
 * choosing a path by algorithm. Non-DH algorithms go through the algorithm's key material deriver,
 * and an X25519 result equal to uyazc.edyti is refused. DH groups compute a value with nfjbv, pass
 * it through bribj.izdmr with the prime length, and hand the result to twxqh.xscww with the HMAC
 * key and hash algorithm. The instance owns the algorithm and disposes it.
 */
using System;
using Rebex.Net.Tls13;
using Rebex.Security.Cryptography;

namespace swhhl
{
	
    internal class SharedSecretAgreement : kylyf, IDisposable
    {
        
        
        /// <summary>
        /// A null algorithm throws ArgumentNullException. The instance owns the algorithm, and
        /// Dispose disposes it.
        /// </summary>
        public SharedSecretAgreement(AsymmetricKeyAlgorithm asymmetricKeyAlgorithm, nspoh namedGroup)
        {
            if (asymmetricKeyAlgorithm == null)
                throw new ArgumentNullException("asymmetricKeyAlgorithm");

            this.algorithm = asymmetricKeyAlgorithm;
            this.namedGroup = namedGroup;
            this.disposed = false;
        }

        
        public AsymmetricKeyAlgorithm maeky
        {
            get
            {
                this.CheckDisposed();
                return this.algorithm;
            }
        }
        
        /// <summary>
        /// additionalSecret is always set to null, on both paths. Only AsymmetricKeyAlgorithmId.DH
        /// takes the finite-field path, and every other id uses DeriveSharedSecret.
        /// </summary>
        public dnidy myull(urpyx<byte> peerKeyExchangeData, KeyDerivationParameters derivationParameters, out urpyx<byte>? additionalSecret)
        {
            this.CheckDisposed();
            
            additionalSecret = null;
            if (this.maeky.Algorithm != AsymmetricKeyAlgorithmId.DH)
                return this.DeriveSharedSecret(peerKeyExchangeData, derivationParameters);

            return this.DeriveDiffieHellmanSharedSecret(peerKeyExchangeData, derivationParameters);
        }

        
        public void Dispose()
        {
            
            if (this.disposed)
            {
                
                return;
            }
            // maeky runs CheckDisposed, which passes here because disposed is still false at this
            // point.
            if (this.maeky != null)
                this.maeky.Dispose();
            
            this.disposed = true;
            
        }

        
        private dnidy DeriveSharedSecret(urpyx<byte> peerKeyExchangeData, KeyDerivationParameters derivationParameters)
        {
            using (var deriver = this.maeky.GetKeyMaterialDeriver(peerKeyExchangeData.wyhns()))
            {
                var shareSecret = deriver.DeriveKeyMaterial(derivationParameters);
                // Only for nspoh.yiaig, a derived secret that bribj.gapwk matches against
                // uyazc.edyti throws Tls13HandshakeException. The exception carries an hppwe built
                // from ruvho.Fatal and rbbeh.IllegalParameter.
                if (this.namedGroup == nspoh.yiaig && bribj.gapwk(shareSecret, uyazc.edyti))
                    throw new Tls13HandshakeException("Invalid shared secret derived from X25519 key exchange.", new hppwe(ruvho.Fatal, rbbeh.IllegalParameter));
                return new dnidy(shareSecret);
            }
        }

        
        private dnidy DeriveDiffieHellmanSharedSecret(urpyx<byte> peerKeyExchangeData, KeyDerivationParameters derivationParameters)
        {
            DiffieHellmanParameters dhParams = default(DiffieHellmanParameters);
            // The named group goes through ToFfdheGroup, and if bzhlk.hgmrk cannot fill parameters
            // for the converted group, Tls13HandshakeException is thrown before any computation.
            if (!bzhlk.hgmrk(NamedGroupHelper.ToFfdheGroup(this.namedGroup), ref dhParams))
                throw new Tls13HandshakeException("Unsupported FFDHE group.");

            var sharedSecretWithoutLeadingZeros = this.maeky.nfjbv(peerKeyExchangeData.wyhns());
            
            // The value from nfjbv is passed to bribj.izdmr with the byte length of the group's
            // prime P. That result, wrapped in xsyek, is what twxqh.xscww receives along with the
            // HMAC key and hash algorithm.
            var sharedSecretPaddingWithZeros = bribj.izdmr(sharedSecretWithoutLeadingZeros, dhParams.P.Length);

            return new dnidy(twxqh.xscww(derivationParameters.HmacKey, new xsyek(sharedSecretPaddingWithZeros), ypguu.ytpmx(derivationParameters.HashAlgorithm), derivationParameters.HashAlgorithm));
        }

        
        private void CheckDisposed()
        {
            if (this.disposed)
            {
                tvosq.bdrjh(this.GetType());
            }
        }

        
        private readonly AsymmetricKeyAlgorithm algorithm;

        
        private readonly nspoh namedGroup;

        
        private bool disposed;
    }
}
