/*
 * Byte buffer built on MemoryStream that can drop consumed bytes from its front, copy out ranges
 * and read single bytes, all working directly on the backing array from GetBuffer rather than
 * through the stream position.
 */
using System;
using System.IO;

namespace Rebex.IO
{
	internal class EnhancedMemoryStream : MemoryStream
	{
		public EnhancedMemoryStream()
			: base()
		{ }

		public EnhancedMemoryStream(int capacity)
			: base(capacity)
		{ }

		public byte this[int n]
		{
			get { return GetBuffer()[n]; }
		}
		/// <summary>
		/// Removes the specified amount of bytes from beginning of stream.
		/// </summary>
		/// <param name="n">The number of bytes to remove from start of the stream.</param>
		public void RemoveFirst(int n)
		{
			if (n < 0)
			{
				throw new ArgumentException();
			}
			if (n > Length)
			{
				throw new ArgumentException();
			}
			// Bytes kept after the removal; for Length 10 and n 4, l is 6, bytes 4..9 move to 0..5
			// and Length becomes 6.
			int l = (int)this.Length - n;
			if (l == 0)
			{
				this.SetLength(0);
				return;
			}
			byte[] buffer = this.GetBuffer();
			Array.Copy(buffer, n, buffer, 0, l);
			this.SetLength(l);
		}

		/// <summary>
		/// Gets the sequence of bytes from the current buffer.
		/// </summary>
		public byte[] GetBytes(int offset, int count)
		{
			if (offset + count > Length)
			{
				throw new ArgumentException();
			}
			byte[] buffer = this.GetBuffer();

			byte[] bytes = new byte[count];
			Array.Copy(buffer, offset, bytes, 0, count);
			return bytes;
		}

		/// <summary>
		/// Only Length drops to zero; the allocated capacity stays.
		/// </summary>
		public void Clear()
		{
			SetLength(0);
		}
	}

}
