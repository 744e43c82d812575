/*
 * Abstract private key that signs hashes, decrypts data and exports itself as key info or CSP
 * parameters, with probe methods that report whether given parameters can be handled. Dispose and
 * the finalizer both go through Release, which runs the subclass cleanup hook once.
 */
using mlovd;
using System;
using System.Security;
using System.Security.Cryptography;
namespace idwzl
{
    internal abstract class dsyrx : System.IDisposable
    {
        ~dsyrx()
        {
            Release(false);
        }
        public abstract Rebex.Security.Cryptography.Pkcs.PrivateKeyInfo gubow(bool exportable);
        public abstract System.Security.Cryptography.CspParameters ufcrb();
        protected abstract void hpzsn(bool disposing);
        public abstract bool aboep(mfvgm parameters, bool throwIfUnsupported);
        public abstract byte[] rzkmv(byte[] hash, mfvgm parameters);
        public abstract bool laaky(pnqlo parameters, bool throwIfUnsupported);
        public abstract byte[] eimqc(byte[] data, pnqlo parameters);
        /// <summary>
        /// Subclasses can call this before touching key material; it throws once Dispose or the
        /// finalizer has run.
        /// </summary>
        protected void abqad()
        {
            if (disposed)
            {
                throw new System.Security.Cryptography.CryptographicException("Key has been disposed.");
            }
            else
            {
                return;
            }
        }
        public void Dispose()
        {
            Release(true);
            System.GC.SuppressFinalize(this);
        }
        /// <summary>
        /// disposing is true from Dispose and false from the finalizer and is handed to hpzsn; the
        /// flag is set only after the hook returns, so an exception in hpzsn leaves the key marked
        /// undisposed.
        /// </summary>
        private void Release(bool disposing)
        {
            if (!disposed)
            {
                hpzsn(disposing);
                disposed = true;
            }
        }
        private bool disposed;
    }
}
