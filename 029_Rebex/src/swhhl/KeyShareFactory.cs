/*
 * Generates local key shares for TLS 1.3 named groups and checks peer key exchange data for
 * finite-field groups. pajem looks up group parameters in NamedGroupHelper, generates a key pair
 * and wraps it in a KeyShare. qiqcu validates peer data only in the ffdhe range and accepts every
 * other group. Dispose releases nothing and only sets the flag.
 */
using System;
using Rebex.Net.Tls13;
using Rebex.Security.Cryptography;

namespace swhhl
{
    internal class KeyShareFactory : kefyi, IDisposable
    {
        
        public KeyShareFactory()
        {
            this.disposed = false;
        }
        
        /// <summary>
        /// An unlisted group throws NotSupportedException from GetGroupParameters before any key is
        /// generated.
        /// </summary>
        public KeyShare pajem(qncvh settings, nspoh namedGroup)
        {
            this.CheckDisposed();

            var ng = NamedGroupHelper.GetGroupParameters(namedGroup);
            var privatePublic = KeyShareFactory.GenerateKeys(namedGroup, ng);
            return new KeyShare(privatePublic, namedGroup);
        }

        
        /// <summary>
        /// Only groups from ffdhe2048 through ffdhe8192, by enum order, are checked. If bzhlk.hgmrk
        /// cannot fill the parameters, the result is false; otherwise it is whatever bzhlk.fwzln
        /// returns for the data. Any other group returns true without the data being inspected.
        /// </summary>
        public bool qiqcu(qncvh settings, nspoh namedGroup, urpyx<byte> keyExchangeData)
        {
            this.CheckDisposed();

            
            DiffieHellmanParameters dh = default(DiffieHellmanParameters);
            if (namedGroup >= nspoh.ffdhe2048 && namedGroup <= nspoh.ffdhe8192)
            {
                if (!bzhlk.hgmrk(NamedGroupHelper.ToFfdheGroup(namedGroup), ref dh))
                    return false;
                
                return bzhlk.fwzln(dh, keyExchangeData);
            }

            return true;
        }

        
        public void Dispose()
        {
            
            if (this.disposed)
            {
                
                return;
            }

            this.Dispose(true);
            
            this.disposed = true;
            
        }

        
        protected void Dispose(bool disposing)
        {
        }
        
        protected virtual void CheckDisposed()
        {
            if (this.disposed)
                tvosq.bdrjh(this.GetType());
        }

        
        /// <summary>
        /// The key is made in one of two ways. When the parameters name DH and cozff is set, the
        /// group's DH parameters are imported and the key bytes are exported. Otherwise, when togsa
        /// is set, a key is generated for the named algorithm with dsjta. Any other combination
        /// throws Tls13HandshakeException.
        /// </summary>
        private static ffajk GenerateKeys(nspoh namedGroup, ogbza groupParameters)
        {
            AsymmetricKeyAlgorithmId? algorithm = groupParameters.zwbds;
            var algorithmGroup = new AsymmetricKeyAlgorithm();
            byte[] privatePublicKeys;

            if (algorithm == AsymmetricKeyAlgorithmId.DH && groupParameters.cozff)
            {
                DiffieHellmanParameters dh = default(DiffieHellmanParameters);
                if (!bzhlk.hgmrk(NamedGroupHelper.ToFfdheGroup(namedGroup), ref dh))
                    throw new Tls13HandshakeException("Unsupported FFDHE group.");

                algorithmGroup.ImportKey(dh);

                privatePublicKeys = algorithmGroup.nkgmu();

                // If the exported bytes are shorter than the prime P, they are passed to
                // bribj.izdmr together with P's length in bytes.
                var pLength = dh.P.Length;
                if (privatePublicKeys.Length < pLength)
                    privatePublicKeys = bribj.izdmr(privatePublicKeys, pLength);
            }
            else if (groupParameters.togsa)
            {
                algorithmGroup.GenerateKey(algorithm.Value, groupParameters.dsjta);
                privatePublicKeys = algorithmGroup.nkgmu();
            }
            else
            {
                throw new Tls13HandshakeException("Unsupported group.");
            }

            // When the algorithm holds only a public key, vmlce<AsymmetricKeyAlgorithm>.dsfjo is
            // stored in place of the algorithm object. Otherwise the algorithm instance goes into
            // the keys and is disposed with them.
            return new ffajk(algorithmGroup.Algorithm, algorithmGroup.PublicOnly ? vmlce<AsymmetricKeyAlgorithm>.dsfjo : algorithmGroup, privatePublicKeys);
        }


        private bool disposed;
    }
}
