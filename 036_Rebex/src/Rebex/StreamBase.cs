using System;
using System.IO;

namespace Rebex
{
    /// <summary>
    /// Base stream that notifies derived classes when it is being disposed.
    /// </summary>
    internal abstract class StreamBase : Stream, IDisposable
    {
        protected StreamBase()
        {
        }

        /// <summary>
        /// Called when the stream is being disposed.
        /// </summary>
        protected virtual void OnDispose()
        {
        }

        /// <summary>
        /// OnDispose runs only on explicit disposal, not from a finalizer, and it runs before the
        /// base stream is released.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
                OnDispose ();

            base.Dispose (disposing);
        }
    }
}
