/*
 * Shared base for the read and write record states: it holds the MAC algorithm, the protocol
 * version and the 8-byte sequence number that is mixed into every record MAC. Each direction runs
 * ComputeHash for a record and then IncrementSequence, keeping its count in step with the peer's.
 */
using System;
using System.Security.Cryptography;

namespace Rebex.Net
{
	internal abstract class ConnectionStateTransform : ConnectionState
	{
		private KeyedHashAlgorithm _mac;
		private TlsProtocol _version;
		private byte[] _sequence = new byte[8];

		public ConnectionStateTransform(KeyedHashAlgorithm mac, TlsProtocol version)
		{
			_mac = mac;
			_version = version;
		}

		public TlsProtocol Version
		{
			get { return _version; }
		}

		public byte[] Sequence
		{
			get { return _sequence; }
		}

		/// <summary>
		/// Big-endian increment with carry; when all bytes are 255 the counter wraps to zero.
		/// </summary>
		public void IncrementSequence()
		{
			for (int i = 7; i >= 0; i--)
			{
				if (_sequence[i] < 255)
				{
					_sequence[i] += 1;
					return;
				}

				_sequence[i] = 0;
			}
			Array.Clear(_sequence, 0, 8);
		}

		public byte[] ComputeHash(byte[] data, int offset, int count)
		{
			_mac.Initialize();

			_mac.TransformBlock(_sequence, 0, 8, _sequence, 0);
			// SSL 3.0 leaves the two version bytes at offsets 1 and 2 out of the MAC, while TLS
			// hashes the whole header.
			if (_version >= TlsProtocol.TLS10)
			{
				// transform type, length, and data
				_mac.TransformFinalBlock(data, offset, count);
			}
			else
			{
				// transform type
				_mac.TransformBlock(data, offset, 1, data, offset);

				// transform length and data
				_mac.TransformFinalBlock(data, offset + 3, count - 3);
			}

			return _mac.Hash;
		}

		public override void Clear()
		{
			_mac.Clear();
			base.Clear();
		}
	}
}
