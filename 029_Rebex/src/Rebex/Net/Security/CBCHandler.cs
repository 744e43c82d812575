using System.Security.Cryptography;
using TlsProtocolVersion = global::pynbi.TlsProtocolVersion;

namespace Rebex.Net.Security
{
	/// <summary>
	/// Handler for CBC protected records.
	/// </summary>
	internal class CBCHandler : BaseSecurityHandler
	{
		readonly ICryptoTransform m_transform;
		readonly bool m_isEncryption;
		readonly int m_blockSize;
		readonly RandomNumberGenerator m_rng;

		public CBCHandler(IDataProtector macModule, ICryptoTransform transform, bool isEncryption, TlsProtocolVersion version)
			: base(macModule, version)
		{
			this.m_transform = transform;
			this.m_isEncryption = isEncryption;
			// Padding and the explicit IV are both sized to the cipher's block.
			this.m_blockSize = m_transform.InputBlockSize;
			this.m_rng = RandomNumberGenerator.Create();
		}

		public override ICryptoTransform Crypto => m_transform;

		/// <summary>
		/// Creates a CBC record and places it to the destination buffer.
		/// </summary>
		/// <param name="buffer">Data buffer containing the record header and data, with free space for MAC and padding.</param>
		/// <param name="dataLen">Data length.</param>
		/// <returns>Length of the CBC record.</returns>
		public override int CreateRecord(byte[] buffer, int dataLen)
		{
			/* CBC mac content
			 *	|------------ DAT -----------|
			 *	| HEADER |     CONTENT       |
			 */

			/* compute MAC */
			byte[] macData = CreateMac(buffer, 0, dataLen);

			int cipheredLen;
			if (m_isEncryption)
			{
				/*	SSL/TLS record
					 * |--------------------- CIPHERED PART ---------------------------------|
					 * | IV [0,1]       | header | CONTENT [0] | MAC [0] | PAD [0] | PAD LEN [1] |
					 */

				/* ends with block boundary:
				 * |header| CONTENT | MAC |
				 * |<---- dataLen -------->| 
				 * 
				 * next block boundary */
				int paddingLength = (m_blockSize - ((dataLen - 5 + macData.Length + 1) % m_blockSize)) % m_blockSize;

				cipheredLen = dataLen + macData.Length + 1 + paddingLength;

				System.Array.Copy(macData, 0, buffer, dataLen, macData.Length);

				/* move and fill the IV block */
				switch (this.Version)
				{
					// TLS 1.1 and 1.2 shift content and MAC one block right so a random IV can sit
					// after the header. The code then continues into the TLS 1.0 padding.
					case TlsProtocolVersion.Tls11:
					case TlsProtocolVersion.Tls12:
						{
							/* encoded content */
							System.Array.Copy(buffer, 5, buffer, 5 + m_blockSize, dataLen - 5 + macData.Length);
							dataLen += m_blockSize;
							cipheredLen += m_blockSize;

							/* IV fills random values */
							m_rng.GetBytes(buffer, 5, m_blockSize);
							goto case TlsProtocolVersion.Tls10;
						}
					
					// Here the padding bytes are random and only the last byte holds the length.
					case TlsProtocolVersion.Ssl30:
						{
							/* random padding followed by padding length */
							m_rng.GetBytes(buffer, dataLen + macData.Length, paddingLength);
							buffer[dataLen + macData.Length + paddingLength] = (byte) paddingLength;
							break;
						}
					
					case TlsProtocolVersion.Tls10:
						{
							/* padding bytes and padding length all hold the padding length */
							for (int i = 0; i <= paddingLength; i++)
								buffer[dataLen + macData.Length + i] = (byte) paddingLength;
							break;
						}
				}

				/* cipher data */
				m_transform.TransformBlock(buffer, 5, cipheredLen - 5, buffer, 5);
			}
			else
			{
				// No padding is added on this path. Content and MAC are transformed separately,
				// with the MAC landing right after the content.
				cipheredLen = dataLen + macData.Length;

				/* cipher data */
				m_transform.TransformBlock(buffer, 5, dataLen - 5, buffer, 5);
				m_transform.TransformBlock(macData, 0, macData.Length, buffer, dataLen);
			}

			/* payload length */
			buffer[3] = (byte)((cipheredLen - 5) >> 8);
			buffer[4] = (byte)(cipheredLen - 5);

			// The MAC above used the current number, so the increment must come after it.
			NextRecord();
			return cipheredLen;
		}

		public override void Dispose()
		{
			m_transform.Dispose();
			m_rng.Dispose();
			base.Dispose();
		}
	}
}
