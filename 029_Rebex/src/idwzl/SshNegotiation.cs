/*
 * Base for a key-exchange negotiation. InitiateNegotiation stores the hash algorithm, both
 * identification strings and both KEXINIT payloads. A subclass's Process then consumes client
 * packets and fills SharedSecret and ExchangeHash from those stored inputs. Disposal is guarded by
 * a counter so it runs at most once.
 */
namespace idwzl
{
    using System;
    using System.Diagnostics;
    using System.Threading;
    using Rebex.Security.Cryptography;

    internal abstract class SshNegotiation : AsyncDisposableBase
    {
        private const int NotDisposed = 0;

        private const int Disposed = 1;

        public abstract byte[] SharedSecret { get; }

        public abstract byte[] ExchangeHash { get; }

        private int disposed;

        protected HashingAlgorithm hashAlgorithm;

        protected byte[] clientIdentification;

        protected byte[] serverIdentification;

        protected byte[] clientKexInit;

        protected byte[] serverKexInit;

        public abstract AsyncTask<bool> Process(PacketType packetType, SshBuffer bufferSource);

        /// <summary>
        /// Only records the inputs and returns an already completed task. It must run before
        /// Process, because the exchange hash reads these fields and the hash algorithm.
        /// </summary>
        public virtual AsyncTask InitiateNegotiation(HashingAlgorithm algorithm, byte[] clientIdentification, byte[] serverIdentification, byte[] clientKexInit, byte[] serverKexInit)
        {
            InitNegotiation(algorithm, clientIdentification, serverIdentification, clientKexInit, serverKexInit);

            return AsyncTasks.CompletedTask;
        }

        protected void InitNegotiation(HashingAlgorithm algorithm, byte[] clientIdentification, byte[] serverIdentification, byte[] clientKexInit, byte[] serverKexInit)
        {
            this.hashAlgorithm = algorithm;
            this.clientIdentification = clientIdentification;
            this.serverIdentification = serverIdentification;
            this.clientKexInit = clientKexInit;
            this.serverKexInit = serverKexInit;
        }

        public async AsyncTask DisposeAsync()
        {
            // Only the first call moves the counter from 0 to 1 and goes on. Later or concurrent
            // calls see 2, 3 and so on, and return without disposing again.
            if (Interlocked.Increment(ref disposed) != Disposed)
            {
                return;
            }

            await DisposeManagedAsync().ConfigureAwait(false);
            GC.SuppressFinalize(this);
        }

        protected virtual AsyncTask DisposeManagedAsync()
        {
            return AsyncTasks.NoOpTask;
        }

        /// <summary>
        /// Calls to this method are removed in non-DEBUG builds, so release builds skip the
        /// disposed check entirely.
        /// </summary>
        [Conditional("DEBUG")]
        protected void AssertNotDisposed()
        {
            if (disposed >= 1)
            {
                throw new ObjectDisposedException("Negotiation");
            }
        }
    }
}
