using System;
using System.Runtime.InteropServices;
using System.Security;
using System.Text;

namespace Rebex.Utils.Interop
{
    /// <summary>
    /// Unmanaged block
    /// </summary>
    internal class UnmanagedBlock : IDisposable
    {
        #region Declarations

		/// <summary>
		/// Size passed to AllocHGlobal. ToArray copies exactly this many bytes, and ToArray(offset,
		/// len) checks its range against it.
		/// </summary>
		private int _len;
        IntPtr _ptr;
        private bool _freeOnDisposed;

		/// <summary>
		/// Gets length.
		/// </summary>
		public int Length
		{
			get { return _len; }
		}

        #endregion
        #region Public Methods

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="length"></param>
        [SecuritySafeCritical]
        public UnmanagedBlock(int length)
        {
            _freeOnDisposed = true;
			_len = length;
            // AllocHGlobal does not zero the memory, so read only bytes that have been written. It
            // throws OutOfMemoryException when allocation fails.
            _ptr = Marshal.AllocHGlobal(length);
        }

        /// <summary>
        /// Returns block pointer
        /// </summary>
        /// <returns></returns>
        [SecuritySafeCritical]
        public IntPtr ToIntPtr()
        {
            // This becomes IntPtr.Zero after Dispose, so callers must not hold the pointer past
            // the block's lifetime.
            return _ptr;
        }

        /// <summary>
        /// Writes a byte at the specified offset
        /// </summary>
        /// <param name="ofs"></param>
        /// <param name="val"></param>
        [SecuritySafeCritical]
        public void WriteByte(int ofs, byte val)
        {
            // Offsets are byte offsets from the block start. Callers must keep offset plus value
            // size within Length, because these accessors do not check it.
            Marshal.WriteByte(_ptr, ofs, val);
        }

        /// <summary>
        /// Reads a byte at the specified offset
        /// </summary>
        /// <param name="ofs"></param>
        /// <returns></returns>
        [SecuritySafeCritical]
        public byte ReadByte(int ofs)
        {
            return Marshal.ReadByte(_ptr, ofs);
        }

        /// <summary>
        /// Writes a signed 64-bit value
        /// </summary>
        /// <param name="ptr"></param>
        /// <param name="ofs"></param>
        /// <param name="val"></param>
        [SecuritySafeCritical]
        internal static void WriteInt64(IntPtr ptr, int ofs, long val)
        {
            // The static overloads work on any pointer, not only on memory owned by a block.
            Marshal.WriteInt64(ptr, ofs, val);
        }

        /// <summary>
        /// Reads a signed 64-bit value
        /// </summary>
        /// <param name="ptr"></param>
        /// <param name="ofs"></param>
        /// <returns></returns>
        [SecuritySafeCritical]
        internal static long ReadInt64(IntPtr ptr, int ofs)
        {
            return Marshal.ReadInt64(ptr, ofs);
        }

        /// <summary>
        /// Writes a signed 64-bit integer at the specified offset
        /// </summary>
        /// <param name="ofs"></param>
        /// <param name="val"></param>
        [SecuritySafeCritical]
        public void WriteInt64(int ofs, long val)
        {
            Marshal.WriteInt64(_ptr, ofs, val);
        }

        /// <summary>
        /// Reads a signed 64-bit integer at the specified offset
        /// </summary>
        /// <param name="ofs"></param>
        /// <returns></returns>
        [SecuritySafeCritical]
        public long ReadInt64(int ofs)
        {
            return Marshal.ReadInt64(_ptr, ofs);
        }

        /// <summary>
        /// Writes a signed 32-bit integer at the specified offset
        /// </summary>
        /// <param name="ofs"></param>
        /// <param name="val"></param>
        [SecuritySafeCritical]
        public void WriteInt32(int ofs, int val)
        {
            Marshal.WriteInt32(_ptr, ofs, val);
        }

        /// <summary>
        /// Reads a signed 32-bit integer at the specified offset
        /// </summary>
        /// <param name="ofs"></param>
        /// <returns></returns>
        [SecuritySafeCritical]
        public int ReadInt32(int ofs)
        {
            return Marshal.ReadInt32(_ptr, ofs);
        }

        /// <summary>
        /// Writes a signed 16-bit integer at the specified offset
        /// </summary>
        /// <param name="ofs"></param>
        /// <param name="val"></param>
        [SecuritySafeCritical]
        public void WriteInt16(int ofs, short val)
        {
            Marshal.WriteInt16(_ptr, ofs, val);
        }

        /// <summary>
        /// Reads a signed 16-bit integer at the specified offset
        /// </summary>
        /// <param name="ofs"></param>
        /// <returns></returns>
        [SecuritySafeCritical]
        public short ReadInt16(int ofs)
        {
            return Marshal.ReadInt16(_ptr, ofs);
        }

        /// <summary>
        /// Writes an IntPtr value at the specified offset
        /// </summary>
        /// <param name="ptr"></param>
        /// <param name="ofs"></param>
        /// <param name="val"></param>
        [SecuritySafeCritical]
        internal static void WriteIntPtr(IntPtr ptr, int ofs, IntPtr val)
        {
            Marshal.WriteIntPtr(ptr, ofs, val);
        }

        /// <summary>
        /// Reads an IntPtr value at the specified offset
        /// </summary>
        /// <param name="ptr"></param>
        /// <param name="ofs"></param>
        /// <returns></returns>
        [SecuritySafeCritical]
        internal static IntPtr ReadIntPtr(IntPtr ptr, int ofs)
        {
            return Marshal.ReadIntPtr(ptr, ofs);
        }

        /// <summary>
        /// Writes an IntPtr value at the specified offset
        /// </summary>
        /// <param name="ofs"></param>
        /// <param name="val"></param>
        [SecuritySafeCritical]
        public void WriteIntPtr(int ofs, IntPtr val)
        {
            Marshal.WriteIntPtr(_ptr, ofs, val);
        }

        /// <summary>
        /// Reads an IntPtr value at the specified offset
        /// </summary>
        /// <param name="ofs"></param>
        /// <returns></returns>
        [SecuritySafeCritical]
        public IntPtr ReadIntPtr(int ofs)
        {
            return Marshal.ReadIntPtr(_ptr, ofs);
        }

        /// <summary>
        /// Reads a binary blob identified by length.
        /// </summary>
        /// <param name="offset"></param>
        /// <returns></returns>
        [SecuritySafeCritical]
        internal byte[] ReadBlob(int offset)
        {
            // Layout at offset is a 32-bit length, then a data pointer at offset + IntPtr.Size.
            // For offset 0 in a 64-bit process, the length is at bytes 0..3 and the pointer at
            // 8..15.
            int len = Marshal.ReadInt32(_ptr, offset);
            byte[] res = new byte[len];
            // A zero length returns an empty array without reading the data pointer.
            if (len > 0)
            {
                Marshal.Copy(ReadIntPtr(offset + IntPtr.Size), res, 0, len);
            }

            return res;
        }

		/// <summary>
		/// Extracts a string from the pointer.
		/// </summary>
		/// <param name="ptr"></param>
		/// <returns></returns>
		[SecuritySafeCritical]
		public static String PtrToStringAnsi(IntPtr ptr)
		{
			// Reads up to the first zero byte. It returns null for IntPtr.Zero.
			return Marshal.PtrToStringAnsi(ptr);
		}

		/// <summary>
		/// Extracts a string from the pointer.
		/// </summary>
		/// <param name="ptr"></param>
		/// <param name="length"></param>
		/// <returns></returns>
		[SecuritySafeCritical]
		public static String PtrToStringAnsi(IntPtr ptr, int length)
		{
			return Marshal.PtrToStringAnsi(ptr, length);
		}

		/// <summary>
		/// Fills a portion of the block with data from a byte array.
		/// </summary>
		/// <param name="source"></param>
		/// <param name="sourceOffset"></param>
		/// <param name="length"></param>
		/// <param name="blockOffset"></param>
		[SecuritySafeCritical]
		internal void CopyFrom(byte[] source, int sourceOffset, int length, int blockOffset)
		{
			// Offset arithmetic goes through Int64, so the same code serves 32-bit and 64-bit
			// processes.
			IntPtr targetPointer = new IntPtr(_ptr.ToInt64() + blockOffset);
			Marshal.Copy(source, sourceOffset, targetPointer, length);
		}

        /// <summary>
        /// Fills a portion of a byte array with data from the block.
        /// </summary>
        /// <param name="blockOffset"></param>
        /// <param name="length"></param>
        /// <param name="dest"></param>
        /// <param name="destOffset"></param>
		[SecuritySafeCritical]
		internal void CopyTo(int blockOffset, int length, byte[] dest, int destOffset)
        {
			Marshal.Copy(new IntPtr(_ptr.ToInt64() + blockOffset), dest, destOffset, length);
        }

		/// <summary>
		/// Creates a new block filled from the specified byte array.
		/// </summary>
		/// <param name="buffer"></param>
		/// <returns></returns>
		public static UnmanagedBlock FromArray(byte[] buffer)
		{
			// The block length equals the array length, so an empty array gives a zero-length
			// block.
			var retval = new UnmanagedBlock(buffer.Length);
			retval.CopyFrom(buffer, 0, buffer.Length, 0);
			return retval;
		}

		/// <summary>
		/// Stores UTF-16 little-endian code units plus a two-byte zero terminator. For "ab" that is
		/// 4 data bytes in a 6-byte block, with the terminator at offset 4.
		/// </summary>
		public static UnmanagedBlock FromStringUni(string value)
		{
			byte[] buf = Encoding.Unicode.GetBytes(value);
			UnmanagedBlock retval = new UnmanagedBlock(buf.Length + 2);
			retval.CopyFrom(buf, 0, buf.Length, 0);
			// The terminator goes right after the copied text, at byte offset buf.Length.
			retval.WriteInt16(buf.Length, (short)0);
			return retval;
		}

		/// <summary>
		/// Copies the entire block into a new byte array
		/// </summary>
		/// <returns></returns>
		[SecuritySafeCritical]
		public byte[] ToArray()
		{
			byte[] retval = new byte[_len];
			// Copies all _len bytes, including any never written.
			Marshal.Copy(_ptr, retval, 0, _len);
			return retval;
		}

        /// <summary>
        /// Copies portion of block into a new byte array
        /// </summary>
        /// <param name="offset"></param>
        /// <param name="len"></param>
        /// <returns></returns>
		public byte[] ToArray(int offset, int len)
        {
			// The offset must fall inside the block, so every offset is rejected for a zero-length
			// block.
			if (offset < 0 || offset >= this._len)
			{
                throw new ArgumentOutOfRangeException("offset");
            }
			
			// With Length 16 and offset 10, len may be at most 6.
			if (offset + len > this._len)
			{
                throw new ArgumentOutOfRangeException("len");
            }

            byte[] block = new byte[len];
            this.CopyTo(offset, len, block, 0);
            return block;
        }

        #endregion Public Methods
		#region IDispose Members

		/// <summary>
		/// Releases all resources used by this object.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			// The memory is already released, so the finalizer has nothing left to do.
			GC.SuppressFinalize(this);
		}

		[SecuritySafeCritical]
		protected virtual void Dispose(bool disposing)
		{
			// This guard makes a repeated Dispose call a no-op and prevents a second FreeHGlobal
			// on the same pointer.
			if (_ptr != IntPtr.Zero)
			{
				if (_freeOnDisposed)
				{
					Marshal.FreeHGlobal(_ptr);
				}

				_ptr = IntPtr.Zero;
			}
		}

		/// <summary>
		/// Releases unmanaged resources and performs other cleanup operations before the object is reclaimed by garbage collection.
		/// </summary>
		~UnmanagedBlock()
		{
			// Frees the memory when Dispose was never called. The block holds only unmanaged
			// memory, so both paths do the same work.
			Dispose(false);
		}

		#endregion
    }
}
