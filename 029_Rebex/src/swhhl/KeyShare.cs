/*
 * Ties a KeyShareKeys object to the named group it was made for and passes most reads through to
 * those keys. A share derived from peer data keeps the same group, and GetKeyExchangeData refuses
 * a share from another group. Disposing a share disposes its keys.
 */
using System;

namespace swhhl
{
	
    internal class KeyShare : IDisposable
    {
        private const string GroupMismatchMessage = "The named group of the provided keys does not match the named group of this instance.";

        
        /// <summary>
        /// The share takes ownership of keys, and its Dispose later disposes them.
        /// </summary>
        public KeyShare(KeyShareKeys keys, nspoh namedGroup)
        {
            this.keys = keys;
            this.namedGroup = namedGroup;
            this.disposed = false;
        }

        
        public KeyShareKeys Keys
        {
            get
            {
                this.CheckDisposed();
                return this.keys;
            }
        }
        
        public nspoh NamedGroup
        {
            get
            {
                this.CheckDisposed();
                return this.namedGroup;
            }
        }
        
        /// <summary>
        /// These four pass-throughs do not call CheckDisposed, unlike Keys and NamedGroup.
        /// </summary>
        public vmlce<Rebex.Security.Cryptography.AsymmetricKeyAlgorithm> Algorithm {
            get { return this.keys.Algorithm; }
        }
        
        public urpyx<byte> KeyExchangeData { get { return this.keys.KeyExchangeData; } }
        
        public bool HasKeyExchangeData { get { return this.keys.HasKeyExchangeData; } }
        
        public bool IsVerified { get { return this.keys.IsVerified; } }

        
        /// <summary>
        /// The Keys property runs CheckDisposed. That check passes here because Dispose sets the
        /// flag only after this call returns.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
                this.Keys.Dispose();
        }

        
        public void Dispose()
        {
            
            if (this.disposed)
                return;
            
            this.Dispose(true);
            
            this.disposed = true;
            
        }

        
        protected virtual void CheckDisposed()
        {
            if (this.disposed)
                tvosq.bdrjh(typeof(KeyShare));
        }

        
        /// <summary>
        /// The new share holds keys built by this share's CreateFromPeer for the same group. The
        /// caller owns the new share and must dispose it.
        /// </summary>
        public KeyShare CreateFromPeer(urpyx<byte> peerKeyExchangeData, qncvh settings)
        {
            var keys = this.keys.CreateFromPeer(peerKeyExchangeData, this.namedGroup, settings);
            return new KeyShare(keys, this.NamedGroup);
        }

        
        /// <summary>
        /// A null argument throws ArgumentNullException, and a share with a different named group
        /// throws ArgumentException. The result comes from this share's keys, which by default
        /// return the other share's exchange data.
        /// </summary>
        public urpyx<byte> GetKeyExchangeData(KeyShare privatePublicServerKeys)
        {

            if (privatePublicServerKeys == null)
                throw new ArgumentNullException("privatePublicServerKeys");
            if (this.namedGroup != privatePublicServerKeys.NamedGroup)
                throw new ArgumentException(GroupMismatchMessage, "privatePublicServerKeys");

            return this.keys.GetKeyExchangeData(privatePublicServerKeys.Keys, this.namedGroup);
        }


        private readonly KeyShareKeys keys;

        private readonly nspoh namedGroup;

        private bool disposed;
    }
}
