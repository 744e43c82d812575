/*
 * Abstract base for the key material of one key share: exchange bytes, an optional asymmetric
 * algorithm and an optional additional key. It also carries selection and verification flags that
 * callers set. Subclasses supply CreateFromPeer and may override Initialize, GetKeyExchangeData
 * and Dispose(bool). Disposal releases the algorithm and the additional key only when they hold a
 * value.
 */
using System;

namespace swhhl
{
	
    internal abstract class KeyShareKeys : IDisposable
    {
        
        public abstract KeyShareKeys CreateFromPeer(urpyx<byte> peerKeyExchangeData, nspoh namedGroup, qncvh settings);

        
        [tzqds]
        private urpyx<byte> keyExchangeData;
        
        [tzqds]
        private vmlce<Rebex.Security.Cryptography.AsymmetricKeyAlgorithm> algorithm;
        
        [tzqds]
        private vmlce<iolli> additionalKey;
        
        /// <summary>
        /// hasKeyExchangeData is derived from the input and is true only when keyAgreement.blcmy is
        /// above zero. The algorithm starts as the smpig.irbua result, and subclasses replace it
        /// through the protected setter.
        /// </summary>
        protected KeyShareKeys(urpyx<byte> keyAgreement)
        {
            keyExchangeData = keyAgreement;
            algorithm = smpig.irbua<Rebex.Security.Cryptography.AsymmetricKeyAlgorithm>();
            
            isSelected = false;
            hasKeyExchangeData = keyAgreement.blcmy > 0;
            isVerified = false;
            
            disposed = false;
        }

        
        public bool IsSelected
        {
            get { return isSelected; }
            set { isSelected = value; }
        }

        
        public urpyx<byte> KeyExchangeData
        {
            get {
                return keyExchangeData;
            }
        }
        
        public vmlce<Rebex.Security.Cryptography.AsymmetricKeyAlgorithm> Algorithm
        {
            get { return algorithm; }
            protected set { algorithm = value; }
        }
        
        public vmlce<iolli> AdditionalKey
        {
            get { return additionalKey; }
            set { additionalKey = value; }
        }
        
        public bool HasKeyExchangeData
        {
            get { return hasKeyExchangeData; }
            protected set { hasKeyExchangeData = value; }
        }
        
        public bool IsVerified
        {
            get { return isVerified; }
            set { isVerified = value; }
        }

        
        public virtual void Initialize()
        {
        }

        
        /// <summary>
        /// Dispose(true) runs at most once, because repeat calls return at the flag.
        /// </summary>
        public void Dispose()
        {
            
            if (disposed) {
                return;
            }
            
            Dispose(true);
            
            disposed = true;
            
        }

        
        private bool isSelected;
        
        private bool hasKeyExchangeData;
        
        private bool isVerified;

        
        private bool disposed;

        
        /// <summary>
        /// The default ignores namedGroup and this instance's own keys, and returns the server
        /// pair's exchange bytes. A null pair throws ArgumentNullException.
        /// </summary>
        public virtual urpyx<byte> GetKeyExchangeData(KeyShareKeys serverPrivatePublicKeyPair, nspoh namedGroup)
        {
            if (serverPrivatePublicKeyPair == null) { throw new ArgumentNullException("serverPrivatePublicKeyPair"); }

            return serverPrivatePublicKeyPair.KeyExchangeData;
        }
        
        /// <summary>
        /// Each optional value is read out with rlulc and disposed only when its soxyx is false.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (!Algorithm.soxyx)
                    Algorithm.rlulc().Dispose();
                if (!AdditionalKey.soxyx)
                    AdditionalKey.rlulc().Dispose();
            }
        }

        
        /// <summary>
        /// Conditional("DEBUG") strips calls to this method from release builds, so the disposed
        /// check exists only in debug builds.
        /// </summary>
        [System.Diagnostics.Conditional("DEBUG")]
        protected virtual void CheckDisposed()
        {
            
            if (disposed) {
                tvosq.bdrjh(typeof(KeyShareKeys));
            }
        }
    }
}
