/*
 * Holds a 4-byte masking key and the current position within it, shared by the incoming and
 * outgoing packages. MaskedCopyTo XORs each byte with the key byte at that position and carries
 * the position across calls, so one frame can be copied in several pieces.
 */
using System;
using Rebex.Security.Cryptography;
using NetworkByteOrder = Rebex.ByteArrayHelper;

namespace Rebex.Net
{
	/// <summary>
	/// Represents a generic WebSocket package within the parsing stream.
	/// </summary>
	internal class WebSocketPackage
	{
		private readonly byte[] m_MaskingKey;

		protected WebSocketPackage(bool isMasked)
		{
			// With no key, MaskedCopyTo falls back to a plain copy.
			m_MaskingKey = isMasked ? new byte[4] : null;
			m_KeyStep = 0;
		}

		/// <summary>
		/// Generates a 4-byte masking key.
		/// </summary>
		/// <returns>The generated key.</returns>
		protected uint GenerateMaskingKey()
		{
			CryptoHelper.GetRandomBytes(m_MaskingKey);

			// Each new key restarts at its first byte.
			m_KeyStep = 0;
			return (uint)NetworkByteOrder.ReadInt32(m_MaskingKey, 0);
		}

		/// <summary>
		/// Copies data in a masked way, if masked data are active. In case of unmasked data, a plain copy is used.
		/// </summary>
		protected void MaskedCopyTo(byte[] source, int sourceOffset, byte[] destination, int destinationOffset, int length)
		{
			if (m_MaskingKey == null)
			{
				Array.Copy(source, sourceOffset, destination, destinationOffset, length);
				return;
			}

			while (length > 0)
			{
				length--;
				destination[destinationOffset] = (byte)(source[sourceOffset] ^ m_MaskingKey[m_KeyStep]);
				sourceOffset++;
				destinationOffset++;
				// The & 3 wraps the position through 0–3.
				m_KeyStep = (m_KeyStep + 1) & 3;
			}
		}

		private int m_KeyStep;
	}
}
