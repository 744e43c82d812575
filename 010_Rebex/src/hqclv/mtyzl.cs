/*
 * Owns a content stream and an ookgy metadata object; disposing it disposes the stream, and after
 * that any get or set of either property throws ObjectDisposedException.
 */
using System;
using System.IO;

namespace hqclv
{
    internal class mtyzl : IDisposable
    {
        bool disposed;

        public Stream rgsbe { get { ThrowIfDisposed(); return _content; } set { ThrowIfDisposed(); _content = value; } }
        public ookgy sjgog { get { ThrowIfDisposed(); return _metadata; } set { ThrowIfDisposed(); _metadata = value; } }
        ookgy _metadata;


        Stream _content;
        
        public void Dispose()
        {
            // Repeat calls return early, so the stream is disposed at most once.
            if (this.disposed) { return; }

            this.syzrz(true);
            GC.SuppressFinalize(this);
            // Set only after syzrz runs, because syzrz reads rgsbe, whose getter would throw once
            // disposed is true.
            this.disposed = true;
        }

        protected virtual void syzrz(bool disposing)
        {
            if (disposing)
            {
                if (this.rgsbe != null)
                {
                    this.rgsbe.Dispose();
                }
            }
        }

        private void ThrowIfDisposed()
        {
            if (disposed)
            {
                throw new ObjectDisposedException(GetType().FullName);
            }
        }
    }
}
