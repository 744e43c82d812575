/*
 * Decrypts a block-cipher TLS record in place and strips the padding and, from TLS 1.1 on, the
 * explicit IV. It then rewrites the header length to the plaintext length and checks the MAC that
 * the base class computes over header and plaintext. Padding and MAC mismatches are collected in
 * one flag, so both checks run before a BadRecordMac alert is thrown.
 */
using System;
using System.Security.Cryptography;
using TlsSide = global::Rebex.Networking.Internal.TlsSide;

namespace Rebex.Net.Internal
{
	/// <summary>
	/// Describes a TLS decryptor for block ciphers with a separate MAC.
	/// </summary>
	internal class TlsBlockDecryptor : TlsMacCipher
	{
		private readonly ICryptoTransform _cryptoTransform;
		private readonly int _hashSize;
		private readonly bool _checkPadding;
		private readonly int _inputBlockSize;

		public TlsBlockDecryptor(TlsCipherInfo cipher,
			ICryptoTransform transform, bool checkPadding,
			TlsSide side)
			: base(cipher, side)
		{
			_cryptoTransform = transform;
			// HashSize is in bits and is converted to bytes.
			_hashSize = cipher.HashSize / 8;
			_inputBlockSize = _cryptoTransform.InputBlockSize;
			_checkPadding = checkPadding;
		}

		public override ICryptoTransform Transform
		{
			get { return _cryptoTransform; }
		}

		public override int Process(byte[] packet, int totalLength)
		{
			try
			{
				_cryptoTransform.TransformBlock(
					packet, 5, totalLength - 5,
					packet, 5);
			}
			catch (Exception ex)
			{
				throw new TlsAlertException(TlsAlertDescription.DecryptionFailed, ex);
			}

			int length = totalLength - _hashSize;
			bool hasErrors = false;

			if (_checkPadding)
			{
				byte b = packet[totalLength - 1];
				// Example, TLS 1.1 with 16-byte blocks, a 20-byte MAC and 3 data bytes:
				// totalLength is 53, so length is 33, and padding byte 8 leaves 24. The IV step
				// then leaves 8, so the header gets 3, and 23 bytes (data plus MAC) move left by
				// 16.
				length -= b + 1;

				if (length < 5)
					throw new TlsAlertException(TlsAlertDescription.BadRecordMac);

				if (Version >= TlsProtocol.Tls10)
					for (int i = length + _hashSize; i < totalLength; ++i)
						if (packet[i] != b)
							hasErrors = true;

				if (Version >= TlsProtocol.Tls11)
				{
					length -= _inputBlockSize;
					if (length < 5)
						throw new TlsAlertException(TlsAlertDescription.BadRecordMac);

					Array.Copy(packet, 5 + _inputBlockSize,
						packet, 5, length - 5 + _hashSize);
				}
			}

			packet[3] = (byte)((length - 5) >> 8);
			packet[4] = (byte)((length - 5) >> 0);

			byte[] hash = GetHash(packet, 0, length);
			for (int j = 0; j < _hashSize; j++)
			{
				if (packet[length + j] != hash[j])
					hasErrors = true;
			}

			if (hasErrors)
			{
				throw new TlsAlertException(TlsAlertDescription.BadRecordMac);
			}

			IncrementSequence();
			return length;
		}

		public override void Dispose()
		{
			_cryptoTransform.Dispose();
			base.Dispose();
		}
	}
}
