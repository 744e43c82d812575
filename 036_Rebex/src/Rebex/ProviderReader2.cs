namespace Rebex
{
	using System;

	/// <summary>
	/// Provider-endian capable reader.
	/// </summary>
	internal abstract class ProviderReader2 : StreamWrapper
	{
		private const int ManagedBufferLength = 1048576; //    1 MB

		protected byte[] m_buffer;

		protected ProviderReader2(System.IO.Stream input, bool leaveOpen)
			: base(input, leaveOpen)
		{
		}

		// --------------------------------------------------------------------
		// Utilities
		// --------------------------------------------------------------------

		/// <summary>
		/// Gets the number of bytes left in the underlying stream. Does not change the position!
		/// </summary>
		public virtual long BytesLeft => this.Length - this.Position;

		/// <summary>
		/// Read bytes from the underlying stream. If the count is higher than available bytes left in the stream, it
		/// reads only the available bytes.
		/// </summary>
		/// <param name="buffer">Target buffer.</param>
		/// <param name="offset">Target offset.</param>
		/// <param name="count">Amount of bytes to read.</param>
		/// <returns>Number of bytes actually read.</returns>
		public int ReadUpTo(byte[] buffer, int offset, int count)
		{
			return ProviderHelper.ReadUpTo(this, buffer, offset, count);
		}

		/// <summary>
		/// Read given amount of bytes to the managed buffer.
		/// </summary>
		/// <param name="length">Number of bytes to read.</param>
		/// <exception cref="IOException">All requested bytes could not be read.</exception>
		protected void Read(int length)
		{
			ReadFully(m_buffer, 0, length);
		}

		/// <summary>
		/// Read bytes from the underlying stream. If the count is higher than available bytes left in the stream, it
		/// throws an IO exception.
		/// </summary>
		/// <param name="buffer">Target buffer.</param>
		/// <param name="offset">Target offset.</param>
		/// <param name="count">Amount of bytes to read.</param>
		/// <exception cref="IOException">All requested bytes could not be read.</exception>
		public void ReadFully(byte[] buffer, int offset, int count)
		{
			if (ReadUpTo(buffer, offset, count) != count)
				throw new System.IO.EndOfStreamException("Unable to read beyond the end of the stream.");
		}

		// --------------------------------------------------------------------
		// Copy & Move
		// --------------------------------------------------------------------

		/// <summary>
		/// Copies given amount of bytes inside a seekable, provider's, stream from one offset to the another.
		/// </summary>
		/// <typeparam name="P">Type of object sent to control callback.</typeparam>
		/// <param name="callback">Callback to call after each operation.</param>
		/// <param name="cbparam">Callback parameter.</param>
		/// <param name="src">Absolute source offset in the stream.</param>
		/// <param name="dst">Absolute destination offset in the stream.</param>
		/// <param name="length">Amount of bytes to copy.</param>
		public void CopyBytes<P>(ProviderControl<P> callback, P cbparam, long src, long dst, long length)
		{
			if (length == 0)
				return;

			// The small primitive buffer set up by the derived constructor is replaced once by a 1
			// MB block buffer; later copies reuse it.
			if (m_buffer == null || m_buffer.Length < ManagedBufferLength)
				m_buffer = new byte[ManagedBufferLength];

			// When the source lies before the destination and the ranges overlap, copying forward
			// would overwrite source bytes not yet read, so the copy runs from the end backwards
			// instead.
			if (src < dst)
			{
				// Example: src 0, dst 10, length 20 overlap because 0 + 20 > 10, so the backward
				// copy is used.
				if (src + length <= dst)
					CopyBytesForward(callback, cbparam, src, dst, length);
				else
					CopyBytesBack(callback, cbparam, src, dst, length);
			}
			else if (src > dst)
			{
				// With the source after the destination, a forward copy only overwrites bytes
				// already read, even when the ranges overlap. Equal offsets copy nothing.
				CopyBytesForward(callback, cbparam, src, dst, length);
			}
		}

		private void CopyBytesBack<P>(ProviderControl<P> callback, P cbparam, long src, long dst, long length)
		{
			do
			{
				// Blocks are taken from the tail, so the last block copied is the head, which may
				// be shorter than the buffer.
				int bytesToCopy = length < m_buffer.Length ? (int)length : m_buffer.Length;

				length -= bytesToCopy;

				// read one block
				Seek(src + length, System.IO.SeekOrigin.Begin);
				Read(bytesToCopy);

				// write one block
				Seek(dst + length, System.IO.SeekOrigin.Begin);
				Write(m_buffer, 0, bytesToCopy);

				// Progress is reported per block with the byte count of that block, not the
				// running total.
				if (callback != null)
					callback.OnProgress(cbparam, bytesToCopy);

			} while (length > 0);
		}

		private	void CopyBytesForward<P>(ProviderControl<P> callback, P cbparam, long src, long dst, long length)
		{
			long copiedTotal = 0;
			do
			{
				// The last block is shortened to the remainder; example: length 2.5 MB gives
				// blocks of 1 MB, 1 MB, 0.5 MB.
				int bytesToCopy = length - copiedTotal < m_buffer.Length ? (int)(length - copiedTotal) : m_buffer.Length;

				// read one block
				Seek(src + copiedTotal, System.IO.SeekOrigin.Begin);
				Read(bytesToCopy);

				// write one block
				Seek(dst + copiedTotal, System.IO.SeekOrigin.Begin);
				Write(m_buffer, 0, bytesToCopy);

				copiedTotal += bytesToCopy;

				if (callback != null)
					callback.OnProgress(cbparam, bytesToCopy);

			} while (copiedTotal < length);
		}
	}
}
