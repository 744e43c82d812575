/*
 * Owns one block of unmanaged memory and reads or writes integers, pointers and byte ranges at
 * byte offsets from its start. SspiContext builds SSPI buffer entries in such blocks and reads the
 * results back from them. Dispose, or the finalizer if Dispose is never called, frees the block
 * with FreeHGlobal.
 */
using System;
using System.Runtime.InteropServices;

namespace Sspi.Interop
{
    internal class NativeBuffer : IDisposable
    {
        private IntPtr _ptr;

        public NativeBuffer(int length)
        {
            _ptr = Marshal.AllocHGlobal(length);
        }

        /// <summary>
        /// Adopts an existing pointer, and Dispose later releases it with FreeHGlobal, so only pass
        /// a pointer that call can free.
        /// </summary>
        public NativeBuffer(IntPtr ptr)
        {
            _ptr = ptr;
        }

        public IntPtr GetPointer()
        {
            return _ptr;
        }

        public int ReadInt32(int offsetBytes)
        {
            return Marshal.ReadInt32(_ptr, offsetBytes);
        }

        public void WriteInt32(int offsetBytes, int value)
        {
            Marshal.WriteInt32(_ptr, offsetBytes, value);
        }

        public void WriteIntPtr(int offsetBytes, IntPtr value)
        {
            Marshal.WriteIntPtr(_ptr, offsetBytes, value);
        }

        /// <summary>
        /// No bounds are checked, so offsetBytes plus countInput must stay within the allocated
        /// length; CopyTo has the same rule.
        /// </summary>
        internal void CopyFrom(byte[] buffer, int offsetInput, int countInput, int offsetBytes)
        {
            IntPtr location = new IntPtr(_ptr.ToInt64() + offsetBytes);
            Marshal.Copy(buffer, offsetInput, location, countInput);
        }

        internal void CopyTo(int offsetBytes, int count, byte[] buffer, int offsetInput)
        {
            IntPtr location = new IntPtr(_ptr.ToInt64() + offsetBytes);
            Marshal.Copy(location, buffer, offsetInput, count);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // Zeroing the pointer after freeing it means a repeated Dispose does nothing.
            if (_ptr != IntPtr.Zero)
            {
                Marshal.FreeHGlobal(_ptr);
                _ptr = IntPtr.Zero;
            }
        }

        ~NativeBuffer()
        {
            Dispose(false);
        }
    }
}
