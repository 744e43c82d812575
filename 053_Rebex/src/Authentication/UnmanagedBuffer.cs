using System;
using System.Runtime.InteropServices;

namespace Authentication
{
    /// <summary>
    /// Permanent unmanaged memory buffer.
    /// </summary>
    internal class UnmanagedBuffer : IDisposable
    {
        private IntPtr _ptr;

        /// <summary>
        /// Initializes a new instance of the <see cref="UnmanagedBuffer"/> class.
        /// </summary>
        /// <param name="length">The length.</param>
        public UnmanagedBuffer(int length)
        {
            // AllocHGlobal does not clear the memory, so its contents are undefined until written.
            _ptr = Marshal.AllocHGlobal(length);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UnmanagedBuffer"/> class.
        /// </summary>
        /// <param name="ptr">The PTR.</param>
        public UnmanagedBuffer(IntPtr ptr)
        {
            // Takes ownership of the pointer. Dispose or the finalizer frees it with FreeHGlobal,
            // so it must come from AllocHGlobal and must not be freed elsewhere.
            _ptr = ptr;
        }

        /// <summary>
        /// Gets the pointer.
        /// </summary>
        /// <value>The pointer.</value>
        public IntPtr GetPointer()
        {
            // The pointer is no longer valid after Dispose.
            return _ptr;
        }

        public int ReadInt32(int offset)
        {
            return Marshal.ReadInt32(_ptr, offset);
        }

        public void WriteInt32(int offset, int value)
        {
            Marshal.WriteInt32(_ptr, offset, value);
        }

        public void WriteIntPtr(int offset, IntPtr value)
        {
            Marshal.WriteIntPtr(_ptr, offset, value);
        }

        internal void CopyFrom(byte[] data, int offset, int length, int destOffset)
        {
            // Offsets are added as 64-bit values, so this works in both 32- and 64-bit processes.
            // Callers must keep the offset plus length within the allocation.
            IntPtr ptr = new IntPtr(_ptr.ToInt64() + destOffset);
            Marshal.Copy(data, offset, ptr, length);
        }

        internal void CopyTo(int offset, int length, byte[] data, int destOffset)
        {
            IntPtr ptr = new IntPtr(_ptr.ToInt64() + offset);
            Marshal.Copy(ptr, data, destOffset, length);
        }

        #region IDisposable Members

        /// <summary>
        /// Perform application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // The pointer is zeroed after freeing, so a second Dispose or the finalizer does
            // nothing.
            if (_ptr != IntPtr.Zero)
            {
                Marshal.FreeHGlobal(_ptr);
                _ptr = IntPtr.Zero;
            }
        }

        ~UnmanagedBuffer()
        {
            Dispose(false);
        }
        #endregion
    }
}
