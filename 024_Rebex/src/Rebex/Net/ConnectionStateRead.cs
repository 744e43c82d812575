/*
 * Decrypts and authenticates one incoming record in place. The body after the 5-byte header is
 * deciphered, then CBC padding and, from TLS 1.1, the leading block are stripped. The header
 * length is rewritten and the MAC from the base class is compared. The result is the record's new
 * end, header included, and the sequence number advances only when the record passes.
 */
using System;
using System.Security.Cryptography;

namespace Rebex.Net
{
	internal class ConnectionStateRead : ConnectionStateTransform
	{
		private ICryptoTransform _cipher;
		private int _hashSize;
		private bool _cbc;
		private int _blockSize;

		public ConnectionStateRead(KeyedHashAlgorithm mac, ICryptoTransform cipher, bool cbc, TlsProtocol version)
			: base(mac, version)
		{
			_cipher = cipher;
            _hashSize = mac.HashSize / 8;
			_blockSize = _cipher.InputBlockSize;
			_cbc = cbc;
		}

		public override bool IsStreamCipher
		{
			get { return !_cbc; }
		}

		public override int Transform(byte[] data, int count)
		{
			try
			{
				_cipher.TransformBlock(data, 5, count - 5, data, 5);
			}
			catch (Exception ex)
			{
				throw new TlsException(AlertDescription.DecryptionFailed, ex);
			}

			// r marks where the MAC starts, e.g. count 53 with a 20-byte MAC gives 33; the CBC
			// branch then subtracts padlen + 1.
			int r = count - _hashSize;
			bool check = false;

			if (_cbc)
			{
				byte padlen = data[count - 1];
				if (r - padlen - 1 < 5)
				{
					// the padding length does not fit the record; verify the MAC
					// over the record as if it had no padding and reject it afterwards
					check = true;
					padlen = 0;
				}
				r -= padlen + 1;
				if (r < 5) throw new TlsException(AlertDescription.BadRecordMac);

				if (Version >= TlsProtocol.TLS10)
				{
					for (int i = r + _hashSize; i < count; i++)
					{
						if (data[i] != padlen)
							check = true;
					}
				}

				// skip block with random data
				if (Version >= TlsProtocol.TLS11)
				{
					r -= _blockSize;
					if (r < 5) throw new TlsException(AlertDescription.BadRecordMac);
					Array.Copy(data, 5 + _blockSize, data, 5, r - 5 + _hashSize);
				}
			}

			// The header length must hold the plaintext length before hashing, because ComputeHash
			// covers the header bytes.
			data[3] = (byte)((r - 5) >> 8);
			data[4] = (byte)((r - 5) & 255);

			byte[] hash = ComputeHash(data, 0, r);
			for (int i = 0; i < _hashSize; i++)
			{
				if (data[r + i] != hash[i])
					check = true;
			}

			// Each check only sets the flag, so padding faults and a MAC mismatch end in the same
			// BadRecordMac alert, raised after the MAC has been computed.
			if (check)
			{
				throw new TlsException(AlertDescription.BadRecordMac);
			}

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
