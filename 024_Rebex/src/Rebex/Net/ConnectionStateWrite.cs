/*
 * Protects one outgoing record in place. The MAC is taken over the plaintext record first. For
 * CBC, the MAC and padding are appended: random bytes for SSL 3.0, or the pad length repeated for
 * TLS. A random leading block is inserted for TLS 1.1, and the body after the 5-byte header is
 * encrypted. The array must have room past count for all of this; the result is the new record
 * length including the header.
 */
using System;
using System.Security.Cryptography;

namespace Rebex.Net
{
	internal class ConnectionStateWrite : ConnectionStateTransform
	{
		private ICryptoTransform _cipher;
		private bool _cbc;
		private int _blockSize;

		public ConnectionStateWrite(KeyedHashAlgorithm mac, ICryptoTransform cipher, bool cbc, TlsProtocol version)
			: base(mac, version)
		{
			_cipher = cipher;
			_cbc = cbc;
			_blockSize = _cipher.InputBlockSize;
		}

		public override bool IsStreamCipher
		{
			get { return !_cbc; }
		}

		public override int Transform(byte[] data, int count)
		{
			byte[] hash = ComputeHash(data, 0, count);

			int r;
			// CBC
			if (_cbc)
			{
				// Padding makes body, MAC and pad-length byte fill whole blocks; e.g. count 35, a
				// 20-byte MAC and 16-byte blocks give 51, so padlen is 13 and 64 bytes are
				// encrypted.
				int padlen = (_blockSize - (count + hash.Length + 1 - 5) % _blockSize) % _blockSize;
				r = count + hash.Length + 1 + padlen;
				Array.Copy(hash, 0, data, count, hash.Length);

				switch (Version)
				{
					case TlsProtocol.SSL30:
						// fill pad with random bytes
						Rebex.Helpers.Utils.RandomFill(data, count + hash.Length, padlen);
						// terminate pad
						data[count + hash.Length + padlen] = (byte)padlen;
						break;

					case TlsProtocol.TLS10:
						// pad data to fit blocksize
						for (int i = 0; i <= padlen; i++) data[count + hash.Length + i] = (byte)padlen;
						break;

					case TlsProtocol.TLS11:
						// generate random IV and insert it before data
						Array.Copy(data, 5, data, 5 + _blockSize, count - 5 + hash.Length);
						count += _blockSize;
						r += _blockSize;
						Rebex.Helpers.Utils.RandomFill(data, 5, _blockSize);
						// pad data to fit blocksize
						for (int i = 0; i <= padlen; i++) data[count + hash.Length + i] = (byte)padlen;
						break;
				}

				_cipher.TransformBlock(data, 5, r - 5, data, 5);
			}
			// stream cipher
			else
			{
				r = count + hash.Length;
				_cipher.TransformBlock(data, 5, count - 5, data, 5);
				_cipher.TransformBlock(hash, 0, hash.Length, data, count);
			}

			// store new data length
			data[3] = (byte)((r - 5) >> 8);
			data[4] = (byte)((r - 5) & 255);

			IncrementSequence();
			return r;
		}

		public override void Clear()
		{
			_cipher.Dispose();
			base.Clear();
		}
	}
}
