/*
 * Lays out a native descriptor header followed by buffer records of length, type and data pointer.
 * Callers fill the records by index, pass the block to native code via GetPointer, and read the
 * records back afterwards.
 */
using System;
namespace ysbfw
{
	internal class SecurityBufferList
	{
		private readonly xrtaz memory;
		/// <summary>
		/// Holds each record's data block so it stays reachable while its pointer sits in the
		/// record.
		/// </summary>
		private readonly xrtaz[] buffers;
		private int recordSize;
		private SecurityBufferList()
		{
			this.memory = null;
			this.buffers = new xrtaz[0];
		}
		/// <summary>
		/// This list has no memory block, so GetPointer yields zero, and every index passed to
		/// SetBuffer or GetBuffer is out of range.
		/// </summary>
		public static SecurityBufferList Empty
		{
			get
			{
				return new SecurityBufferList();
			}
		}
		public SecurityBufferList(int count)
		{
			if (count < 1)
			{
				throw new ArgumentOutOfRangeException(az.bp(11386));
			}
			// A record is two 4-byte ints plus one pointer. In a 64-bit process that is 16 bytes,
			// so count 2 allocates 48 bytes, with record 1 at offset 32.
			this.recordSize = 8 + IntPtr.Size;
			this.memory = new xrtaz(this.recordSize + count * this.recordSize);
			this.memory.phzzt(0, 0);
			this.memory.phzzt(4, count);
			this.memory.acalc(8, new IntPtr(this.memory.nnuen().ToInt64() + (long)this.recordSize));
			this.buffers = new xrtaz[count];
			for (int i = 0; i < count; i++)
			{
				int offset = this.recordSize + this.recordSize * i;
				this.memory.phzzt(offset, 0);
				this.memory.phzzt(offset + 4, 0);
				this.memory.acalc(offset + 8, IntPtr.Zero);
			}
		}
		public IntPtr GetPointer()
		{
			if (this.memory == null)
			{
				return IntPtr.Zero;
			}
			return this.memory.nnuen();
		}
		public void SetBuffer(int recordNumber, int bufferType, byte[] data)
		{
			if (recordNumber < 0 || recordNumber >= this.buffers.Length)
			{
				throw new ArgumentOutOfRangeException(az.bp(7690));
			}
			IntPtr pointer;
			int length;
			if (data != null)
			{
				length = data.Length;
				xrtaz buffer = xrtaz.juvme(data);
				this.buffers[recordNumber] = buffer;
				pointer = buffer.nnuen();
			}
			else
			{
				length = 0;
				this.buffers[recordNumber] = null;
				pointer = IntPtr.Zero;
			}
			int offset = this.recordSize + this.recordSize * recordNumber;
			this.memory.phzzt(offset, length);
			this.memory.phzzt(offset + 4, bufferType);
			this.memory.acalc(offset + 8, pointer);
		}
		[System.Security.SecuritySafeCritical]
		public byte[] GetBuffer(int recordNumber)
		{
			if (recordNumber < 0 || recordNumber >= this.buffers.Length)
			{
				throw new ArgumentOutOfRangeException(az.bp(7690));
			}
			int offset = this.recordSize + this.recordSize * recordNumber;
			// Length and pointer are read from the native record, so values that native code wrote
			// there are what get copied.
			int length = this.memory.mpkzz(offset);
			IntPtr pointer = this.memory.hqygo(offset + 8);
			if (pointer == IntPtr.Zero)
			{
				return null;
			}
			byte[] array = new byte[length];
			System.Runtime.InteropServices.Marshal.Copy(pointer, array, 0, length);
			return array;
		}
	}
}
