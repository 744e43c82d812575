/*
 * Base for authentication methods, with the method-name strings as constants; subclasses implement
 * AuthenticateAsync and GetInfo, and disposal runs DisposeCoreAsync at most once.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Diagnostics;

namespace axqwa
{
    internal abstract class AuthenticationMethod : IAsyncDisposable
    {
        public const string None = "none";
        public const string KeyboardInteractive = "keyboard-interactive";
        public const string Password = "password";
        public const string PublicKey = "publickey";
        public const string GssapiWithMic = "gssapi-with-mic";

        const int NotDisposed = 0;
        const int Disposed = 1;

        int disposeState;

        public abstract Task<bool> AuthenticateAsync(gylkf session, ahifc credentials);

        public abstract dfrvu GetInfo();

        public virtual Task InitializeAsync()
        {
            return gqagr.pczik;
        }

        public virtual string Name => null;

        public async ValueTask DisposeAsync()
        {
            // Increment returns 1 only for the first caller and 2, 3 and so on for later ones, so
            // concurrent or repeated calls never run the cleanup twice.
            if (Interlocked.Increment(ref disposeState) == NotDisposed + 1)
            {
                await DisposeCoreAsync().ConfigureAwait(false);
                GC.SuppressFinalize(this);
            }
        }

        protected virtual ValueTask DisposeCoreAsync()
        {
            return gqagr.fikjo;
        }

        /// <summary>
        /// Calls to this method are removed in builds without DEBUG, so release builds never check.
        /// </summary>
        [Conditional("DEBUG")]
        protected void CheckDisposed()
        {
            // Uses >= because every further DisposeAsync call keeps raising the counter past 1.
            if (disposeState >= Disposed)
            {
                throw new ObjectDisposedException("Authentication");
            }
        }
    }
}
