/*
 * Base class for the handler of one authentication exchange. Subclasses process incoming messages
 * in gxrhb, and they may override vrmcw to send an opening request; by default vrmcw returns
 * lsvcx.ocbhu and sends nothing. Disposal runs the uxgnh cleanup hook only once, because an
 * interlocked counter lets just the first DisposeAsync call run it, even when calls are repeated
 * or concurrent.
 */
using System;
using Rebex;
using Rebex.IO;
using Rebex.Net;
using System.Diagnostics;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
namespace ntcst
{
    internal abstract class lbqsj : IAsyncDisposable
    {
        /// <summary>
        /// These are the method names as they appear in SSH user-authentication messages.
        /// </summary>
        public const string jysua = "none";
        
        public const string sizgx = "keyboard-interactive";
        
        public const string vnuaw = "password";
        
        public const string bxylv = "publickey";
        
        public const string tnfde = "gssapi-with-mic";
        
        private const int NotDisposed = 0;
        
        private const int Disposed = 1;
        
        public abstract Task<bool> gxrhb(ajuko messageType, nbuvr packet);
        
        public abstract eydsb nhafw();
        
        public virtual Task vrmcw()
        {
            return lsvcx.ocbhu;
        }
        
        public virtual string ebqpx
        {
            get
            {
                return null;
            }
        }
        
        public async ValueTask DisposeAsync()
        {
            // Only the call that raises the count from 0 to 1 runs cleanup. Later calls return at
            // once.
            if ((Interlocked.Increment(ref disposeCount) == 1))
            {
                await uxgnh().ConfigureAwait(false);
                GC.SuppressFinalize(this);
            }
        }
        
        protected virtual ValueTask uxgnh()
        {
            return lsvcx.dxpjj;
        }
        
        /// <summary>
        /// This check is compiled out of non-DEBUG builds, so any use after disposal goes
        /// undetected there.
        /// </summary>
        [Conditional("DEBUG")]
        protected void dizpu()
        {
            if (disposeCount >= 1)
            {
                throw new ObjectDisposedException("Authentication");
            }
        }
        
        private int disposeCount;
    }
}
