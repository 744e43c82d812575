/*
 * Mirrors the two pointer-sized parts of an SSPI handle. Both parts zero means no handle, and
 * Reset returns the handle to that state once it has been released.
 */
using System;

namespace Sspi.Interop
{
    internal struct SecurityHandle
    {
        private IntPtr _handleHigh;
        private IntPtr _handleLow;

        public bool IsEmpty
        {
            get
            {
                return (_handleHigh == IntPtr.Zero && _handleLow == IntPtr.Zero);
            }
        }

        internal void Reset()
        {
            _handleHigh = IntPtr.Zero;
            _handleLow = IntPtr.Zero;
        }

        public override string ToString()
        {
            return _handleHigh + ":" + _handleLow;
        }
    }
}
