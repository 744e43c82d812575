using System;
using System.Resources;

namespace tzguv
{
    public class dedtj : hniya
    {
        #region Fields

        private bool disposed;

        #endregion Fields

        #region Methods

        /// <summary>
        /// Initializes a new instance of the <see cref="dedtj"/> class.
        /// </summary>
        public dedtj() : this(jlkih.ropxh)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="dedtj"/> class.
        /// </summary>
        public dedtj(jlkih level)
        {
            jadfm = level;
        }

        /// <summary>
        /// Gets a value indicating whether this listener has been disposed.
        /// </summary>
        protected override bool yaoai => disposed;

        /// <summary>
        /// Releases the unmanaged resources used by the <see cref="dedtj"/> and optionally releases the managed resources.
        /// </summary>
        /// <remarks>
        /// <para>
        /// This will <see cref="System.Diagnostics.Trace.Flush">Flush</see> the <see cref="System.Diagnostics.Trace"/> before the disposing.
        /// </para></remarks>
        protected override void ckswh(bool disposing)
        {
            // The flag makes disposal run once. A second call neither flushes again nor repeats
            // the base cleanup.
            if (!yaoai)
            {
                // Pending trace output is flushed before the base cleanup runs and before the
                // listener is marked disposed.
                System.Diagnostics.Trace.Flush();
                base.ckswh(disposing);
                // The flag is set only after the base call returns. If the flush or the base call
                // throws, a later call tries again.
                disposed = true;
            }
        }

        /// <inheritdoc />
        /// <exception cref="ObjectDisposedException">The listener has been disposed.</exception>
        protected override void fohcn(string message)
        {
            // Writing after disposal throws instead of being silently dropped.
            if (yaoai)
                throw new ObjectDisposedException(GetType().Name);
            System.Diagnostics.Trace.Write(message);
        }

        #endregion Methods
    }
}
