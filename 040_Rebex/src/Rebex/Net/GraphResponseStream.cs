using System;

namespace Rebex.Net
{
	/// <summary>
	/// Creates a wrapper stream that base64-encodes input it gets, which enables encoding streamed binary data.
	/// </summary>
	class GraphResponseStream: EnhancedMemoryStream
	{
		/// <summary>
		/// 768 input bytes encode to exactly 1024 base64 characters (768 / 3 * 4), the size of the
		/// output buffer.
		/// </summary>
		const int TargetBlockSize = 1024;
		const int InputBlockSize = 768;

		readonly AsyncWatcher m_watcher = new AsyncWatcher();

		readonly byte[] m_output = new byte[TargetBlockSize];
		int m_inputLength;

		readonly byte[] m_input = new byte[InputBlockSize];

		/// <inheritdoc/>
		public override bool CanWrite
		{
			get { return !m_watcher.IsAsyncCompleted && base.CanWrite; }
		}

		/// <inheritdoc/>
		public override void Write(byte[] buffer, int offset, int count)
		{
			if (m_watcher.IsAsyncCompleted)
				throw new InvalidOperationException("Already completed.");
			if (count == 0)
				return;

			// If there is buffered input, fill it up first.
			if (m_inputLength > 0)
			{
				// Copy all that we can.
				int copyLength = Math.Min(m_input.Length - m_inputLength, count);
				// Finishes a pending partial block before encoding new data, so padding can only
				// appear at the very end.
				Array.Copy(buffer, offset, m_input, m_inputLength, copyLength);
				m_inputLength += copyLength;

				// Don't have enough data yet, we are done for now.
				if (m_inputLength < m_input.Length)
					return;

				// We have enough data: Convert and write.
				offset += copyLength;
				count -= copyLength;
				int writeLength = this.ToBase64String(m_input, 0, m_inputLength);
				base.Write(m_output, 0, writeLength);
				m_inputLength = 0;
			}

			while (count > 0)
			{
				if (count >= InputBlockSize)
				{
					// We have enough data, convert and write.
					int writeLength = this.ToBase64String(buffer, offset, InputBlockSize);
					base.Write(m_output, 0, writeLength);
					offset += InputBlockSize;
					count -= InputBlockSize;
				}
				else
				{
					// We have less data. If it is divisible by 3, we can do base64-encoding without padding:
					if (count % 3 == 0)
					{
						int writeLength = this.ToBase64String(buffer, offset, count);
						base.Write(m_output, 0, writeLength);
						return;
					}

					// Otherwise, move it to input.
					Array.Copy(buffer, offset, m_input, m_inputLength, count);
					m_inputLength += count;
					return;
				}
			}
		}

		/// <inheritdoc/>
		int ToBase64String(byte[] buffer, int offset, int count)
		{
			var encoded = Convert.ToBase64String(buffer, offset, count);
			return EncodingTools.ASCII.GetBytes(encoded, 0, encoded.Length, m_output, 0);
		}

		/// <inheritdoc/>
		int Base64EncodeAdaptor(byte[] buffer, int offset, int count)
		{
			return this.ToBase64String(buffer, offset, count);
		}

		/// <summary>
		/// Marks the end of the stream during Send operation.
		/// </summary>
		public void EndOfStream()
		{
			// A second call throws; afterwards Write throws and CanWrite is false.
			if (!m_watcher.BeginAsyncComplete())
				throw new InvalidOperationException("Already completed.");

			// Write any remaining buffered state:
			if (m_inputLength > 0)
			{
				// Only this final block may end with '=' padding.
				int writeLength = this.Base64EncodeAdaptor(m_input, 0, m_inputLength);
				base.Write(m_output, 0, writeLength);
			}

			// Rewind to the beginning.
			this.Position = 0;
		}
	}
}
