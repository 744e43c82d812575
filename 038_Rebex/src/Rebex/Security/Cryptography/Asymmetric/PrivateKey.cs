/*
 * Abstract base for a private key that can export itself, sign hashes and decrypt data, with the
 * disposal pattern built in. Both Dispose and the finalizer go through OnDisposing, which calls
 * the subclass's Free once, with true or false respectively. Afterwards, CheckDisposed lets
 * derived members throw a CryptographicException.
 */
using System;

using System.Security.Cryptography;
using Rebex.Security.Cryptography.Interfaces;

namespace Rebex.Security.Cryptography.Asymmetric
{
    /// <summary>
    /// Internal abstraction of private key of asymmetric algorithm.
    /// </summary>
    internal abstract class PrivateKey
        : IDisposable
    {
        // switch to 'true' if the key is disposed
        private bool _disposed;

        public abstract Pkcs.PrivateKeyInfo GetPrivateKey(bool silent);
        public abstract CspParameters GetProviderInfo();
        public abstract bool IsSupported(SignVerifyParameters signVerifyParameters);
        public abstract byte[] SignHash(byte[] hash, SignVerifyParameters signVerifyParameters);
        public abstract bool IsSupported(EncryptDecryptParameters paddingInfo);
        public abstract byte[] Decrypt(byte[] rgb, EncryptDecryptParameters paddingInfo);


        /// <summary>
        /// Releases key resources.
        /// </summary>
        protected abstract void Free(bool disposing);

        protected void CheckDisposed()
        {
            if (_disposed)
            {
                throw new CryptographicException("Key has been disposed.");
            }
        }

        /// <summary>
        /// Destructor.
        /// </summary>
        ~PrivateKey()
        {
            OnDisposing(false);
        }

        public void Dispose()
        {
            OnDisposing(true);
            // After an explicit disposal, the finalizer is suppressed so that it does not run.
            GC.SuppressFinalize(this);
        }

        private void OnDisposing(bool disposing)
        {
            if (!_disposed)
            {
                Free(disposing);
                // The flag is set only after Free returns, so if Free throws, a later Dispose or
                // the finalizer calls it again.
                _disposed = true;
            }
        }
    }
}
