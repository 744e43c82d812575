/*
 * Encrypts and decrypts protected records in place through an IRecordEncryptor or
 * IRecordDecryptor. Each filter reads a counter from offset 4 of its record header, writes it back
 * before each record and then increments it, so both sides must see records in the same order. The
 * first 4 bytes of each record are copied into a 4-byte IV buffer for the crypto call, and a
 * 16-byte tag follows the encrypted region. Decoding takes two calls: GetRecordDataLength stores
 * the payload length, and Decode consumes it, with -1 meaning no length is pending.
 */
using System;
using TlsAlertDescription = global::Rebex.Networking.Internal.TlsAlertDescription;

namespace Rebex.Net.Security
{
	/// <summary>
	/// Builds one protected record in place: a 4-byte prefix of a zero byte and the 24-bit length, a
	/// padding-length byte at offset 4, the payload and the padding, then a 16-byte tag written by
	/// the encryptor.
	/// </summary>
	internal class CbcEncodeFilter : BlockCipherFilter
	{
		readonly IRecordEncryptor m_encryptor;
		readonly int m_macLength;
		readonly byte[] m_recordHeader;
		readonly byte[] m_IV;
		long m_tag;
		[SensitiveData]
		MemoryBlock<byte> _recordHeaderMemory;
		[SensitiveData]
		MemoryBlock<byte> _ivMemory;

		public CbcEncodeFilter(NetworkStream outputStream, IRecordEncryptor encryptor, byte[] recordHeader, int? maxRecordSize)
			: base(outputStream, null, maxRecordSize)
		{
			this.m_encryptor = encryptor;
			// Evaluates to 16, which CreatePadding uses as the padding granularity.
			this.m_macLength = Math.Max(16, 8);
			this.m_recordHeader = recordHeader;
			_recordHeaderMemory = recordHeader;
			m_tag = BinaryUtils.ReadUInt64(recordHeader, 4);
			m_IV = new byte[4];
			this._ivMemory = m_IV;
		}

		public override int Write(byte[] plainText, int plainTextOffset, byte[] buffer)
		{
			// The returned offset marks where the payload ends and padding begins.
			plainTextOffset = WriteMacHeader(plainText, plainTextOffset, buffer, 0);
			int paddedLength = CreatePadding(buffer, plainTextOffset);

			BinaryUtils.WriteUInt64(m_recordHeader, 4, m_tag);
			m_tag++;

			// This copy runs after CreatePadding wrote the prefix, so the IV holds the zero byte
			// and the 24-bit length.
			System.Array.Copy(buffer, 0, m_IV, 0, 4);

			// Encryption covers everything after the 4-byte prefix, and the 16-byte tag is written
			// directly after it. That is why the result adds 4 plus 16 to the ciphered length.
			var encodedText = new MemoryBlock<byte>(buffer, 4, paddedLength);
			var destination = new MemoryBlock<byte>(buffer, encodedText.Length + 4, 16);

			int cipheredLength = m_encryptor.EncryptData(encodedText, encodedText, _recordHeaderMemory, destination, _ivMemory);

			/* clean */
			Clear();

			return cipheredLength + 4 + 16;
		}

		private int CreatePadding(byte[] buffer, int paddingOffset)
		{
			/* Calculates a padding length for CBC encryption */
			int paddedLength = ((paddingOffset / m_macLength) + 1) * m_macLength;
			int dataLength = paddedLength - paddingOffset - 1;

			if (dataLength < 4)
			{
				paddedLength += m_macLength;
				dataLength += m_macLength;
			}

			int totalLength = paddingOffset + dataLength + 1;
			// 16777215 is the largest value the 24-bit length field can hold.
			if (totalLength > 16777215)
			{
				throw new SecurityException(TlsAlertDescription.InternalError, Messages.Format("Attempt to send a packet that is too long - {0} bytes.", totalLength));
			}
			/* LENGTH 
             * 3 bytes */
			buffer[0] = 0;
			BinaryUtils.WriteUInt24(buffer, 1, totalLength);

			// write padding length
			buffer[4] = (byte) dataLength;
			FillWithPattern(buffer, paddingOffset + 5, dataLength);

			return paddedLength;
		}

		public override void Dispose()
		{
			m_encryptor.Dispose();
			base.Dispose();
		}
	}

	internal class CbcDecodeFilter : BlockDecoderFilter
	{
		readonly IRecordDecryptor m_decryptor;
		readonly byte[] m_recordHeader;
		readonly byte[] m_iv;
		int m_dataLength;
		long m_tag;
		[SensitiveData]
		MemoryBlock<byte> _recordHeaderMemory;
		[SensitiveData]
		MemoryBlock<byte> _ivMemory;

		public CbcDecodeFilter(NetworkStream inputStream, IRecordDecryptor decryptor, byte[] recordHeader, bool exhaustStreamOnFail)
			: base(inputStream, null, exhaustStreamOnFail)
		{
			this.m_recordHeader = recordHeader;
			m_tag = BinaryUtils.ReadUInt64(recordHeader, 4);

			m_iv = new byte[4];
			m_dataLength = -1;

			this.m_decryptor = decryptor;
			this._recordHeaderMemory = recordHeader;
			this._ivMemory = m_iv;
		}

		public override int RecordOverhead
		{
			get { return 4; }
		}

		/// <summary>
		/// Rejects the call while a length is still pending from GetRecordDataLength, and reports
		/// the 4-byte prefix as the IV size.
		/// </summary>
		public override int ReadIV(byte[] recordBuffer, int offset, int length)
		{
			if (m_dataLength >= 0)
			{
				throw new InvalidOperationException("Invalid decoder state.");
			}

			return 4;
		}

		public override int GetRecordDataLength(byte[] recordBuffer, int offset, int length)
		{
			// The first byte must be the zero the encoder writes; any other value is rejected as a
			// bad record MAC.
			if (recordBuffer[offset] != 0)
			{
				throw GetBadRecordMacException();
			}

			// Reads the 24-bit big-endian payload length; the total returned also covers the
			// prefix and the tag. Example: bytes 00 00 01 00 give 256, so 276 bytes are needed.
			int payloadLength = (recordBuffer[offset + 1] * 65536 + recordBuffer[offset + 2] * 256 + recordBuffer[offset + 3]);
			m_dataLength = payloadLength;

			/* 
			 * the actual packet has also a fixed mac length 
			 */
			return payloadLength + 4 + 16;
		}

		public override int Decode(ArraySegment<byte> data, out byte[] outputBuffer)
		{
			if (m_dataLength < 0)
				throw new InvalidOperationException("Invalid decoder state.");

			int dataLength;
			try
			{
				// The counter advances before decryption, so it moves on even when the record
				// fails.
				BinaryUtils.WriteUInt64(m_recordHeader, 4, m_tag);
				m_tag++;

				System.Array.Copy(data.Array, data.Offset, m_iv, 0, 4);

				var decodeBuffer = new MemoryBlock<byte>(data.Array, data.Offset + 4, m_dataLength);
				int decodeOffset = 4;
				var destination = new MemoryBlock<byte>(data.Array, data.Offset + decodeOffset + m_dataLength, 16);

				m_decryptor.DecryptData(decodeBuffer, decodeBuffer, _recordHeaderMemory, destination, _ivMemory);

				/* get size of padding */
				int lastByte = data.Array[data.Offset + 4];
			   
				// The padding-length byte is the first decrypted byte at offset 4. Values below 4
				// are rejected, in line with the encoder's minimum of 4.
				if (lastByte < 4)
				{
					/* the padding must be at least 4 bytes long */
					throw GetBadRecordMacException();
				}

				// Example: a 48-byte payload with padding byte 17 leaves 30 bytes of data.
				dataLength = m_dataLength - lastByte - 1;

				if (dataLength < 1)
				{
					throw GetBadRecordMacException();
				}

				// The pending length is reset only on success. After a failure it stays set, so a
				// following ReadIV throws the invalid-state exception.
				m_dataLength = -1;
			}
			catch (Exception e)
			{
				// Every failure in this block, including the bad-MAC checks above, is rethrown as
				// a DecryptError.
				throw new SecurityException(TlsAlertDescription.DecryptError, "Error while decrypting data.", e);
			}

			Clear();
			return GetData(data, out outputBuffer, dataLength);
		}

		public override void Dispose()
		{
			m_decryptor.Dispose();
			base.Dispose();
		}
	}
}
