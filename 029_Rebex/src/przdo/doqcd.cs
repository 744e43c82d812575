/*
 * Computes a binder for a pre-shared key. It hashes the partial hello with a fresh transcript for
 * the given algorithm, then passes the secret and that hash to rancp.xnelu and wraps the HMAC
 * result in arapb. Dispose only sets a flag that makes later calls fail through CheckDisposed; the
 * provider itself is left alone.
 */
using System;
using Rebex;

namespace przdo
{
    internal class doqcd : nedlx, IDisposable
    {
        private readonly ukomi provider;
        private bool disposed;

        public doqcd(ukomi cryptoProvider)
        {
            if (cryptoProvider == null)
            {
                throw new ArgumentNullException(gp.he(37019));
            }
            provider = cryptoProvider;
            disposed = false;
        }

        public arapb bgspm(qrfuh secret, ArrayView<byte> partialHello, Rebex.Security.Cryptography.HashingAlgorithmId algorithm)
        {
            CheckDisposed();
            // The secret must satisfy jpxdm and the hello must be non-empty before any hashing
            // starts.
            if (!secret.jpxdm)
            {
                throw new ArgumentException(gp.he(88622));
            }
            if (partialHello.IsEmpty)
            {
                throw new ArgumentException(gp.he(88614));
            }
            zwebt transcript = provider.csyjx(algorithm);
            try
            {
                transcript.hphgq(partialHello);
                nimic transcriptHash = transcript.nqcsk;
                return new arapb(rancp.xnelu(provider, secret, transcriptHash, algorithm));
            }
            finally
            {
                // The transcript is disposed even when hashing or derivation throws.
                if (transcript != null)
                {
                    transcript.Dispose();
                }
            }
        }

        public void Dispose()
        {
            disposed = true;
        }

        private void CheckDisposed()
        {
            if (disposed)
            {
                ytzsi.fybps(GetType());
            }
        }
    }
}
