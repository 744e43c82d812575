/*
 * Frames, compresses, encrypts and authenticates outgoing SSH binary packets, and decrypts, checks
 * and decompresses incoming ones. A packet runs through a state in steps: Compress or Decompress
 * places the payload after the 5-byte length and padding-length prefix. PreparePacket pads and
 * frames it. Then the cipher and MAC, or an AEAD mode, seal or open it. Each state starts from the
 * previous state's packet sequence number and compression flag, so a key change does not reset
 * numbering or stop compression. Reading is a fixed order of calls: DecryptHeader, then
 * DecodeHeader, then DecodePacket.
 */
using System;
using System.Security.Cryptography;

using Rebex.Helpers;
using Rebex.Net;
using Rebex.Security.Cryptography;
using Rebex.Utils;
using Symmetric = Rebex.Security.Cryptography.Symmetric;

namespace Rebex.Net
{
	/// <summary>
	/// Holds the packet sequence number and the optional MAC shared by all read and write states.
	/// </summary>
	internal abstract class ConnectionStateTransform : ConnectionStateBase
	{
		private readonly IHashTransform _mac;
		private readonly byte[] _buffer = new byte[sizeof(int)];
		/// <summary>
		/// Starts at the previous state's value and is advanced before use, so the first packet
		/// after ResetSequence (which sets -1) is numbered 0.
		/// </summary>
		private int _sequence;

		public override int Sequence
		{
			get { return _sequence; }
		}

	    public ConnectionStateTransform(ConnectionStateBase previousState, IHashTransform mac)
		{
			_sequence = previousState.Sequence;
			_mac = mac;
		}

		protected void IncrementSequence()
		{
			_sequence++;
		}

		/// <summary>
		/// Advances the sequence first, then hashes the 4-byte sequence number followed by the
		/// packet bytes, so each packet consumes exactly one number.
		/// </summary>
		protected byte[] ComputeHash(byte[] data, int offset, int count)
		{
			_sequence++;

			ByteArrayHelper.WriteInt32(_buffer, 0, _sequence);
			_mac.Reset();
			_mac.Process(_buffer, 0, sizeof(int));
			_mac.Process(data, offset, count);
			return _mac.GetHash();
		}

		public override void Clear()
		{
		    // ChaCha20-Poly1305 and GCM states pass a null MAC, hence the check.
		    if (_mac != null) _mac.Dispose();
			base.Clear();
		}

		public override void ResetSequence()
		{
			_sequence = -1;
		}
	}

	/// <summary>
	/// Write side: decode members throw NotSupportedException, and compression stays off until
	/// StartCompression is called.
	/// </summary>
	internal abstract class ConnectionStateWrite : ConnectionStateTransform
	{
		private readonly Rebex.IO.Compression.DeflateCompressor _compressor;
		private bool _compression;
		private bool _header;

        public ConnectionStateWrite(ConnectionStateBase previousState, IHashTransform mac, int? compressionLevel)
			: base(previousState, mac)
		{
			if (compressionLevel != null)
			{
				_compressor = new Rebex.IO.Compression.DeflateCompressor(compressionLevel.Value);

				var prevWriteState = previousState as ConnectionStateWrite;
                // Carries over an already active compression flag so a new key set keeps
                // compressing.
                if (prevWriteState != null) _compression = prevWriteState._compression;
            }
		}

		public override int MinBlockSize
		{
			get
			{
				return 0;
			}
		}

		public override void StartCompression()
		{
			// Has no effect when the state was built without a compression level.
			if (_compressor != null) _compression = true;
		}

		public override int DecryptHeader(byte[] source, int offset, int length)
		{
			throw new NotSupportedException();
		}

		public override int DecodeHeader(byte[] source, int offset, int length)
		{
			throw new NotSupportedException();
		}

		public override int DecodePacket(ArraySegment<byte> source, out byte[] destination)
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// Writes the payload at offset + 5, leaving room for the 4-byte length and the padding
		/// byte, and returns the payload size as it will be framed.
		/// </summary>
		protected int Compress(byte[] source, int count, byte[] destination, int offset)
		{
			if (_compression == false)
			{
				Array.Copy(source, 0, destination, offset + 5, count);
				return count;
			}

			try
			{
				// Sync flush makes each packet's compressed bytes complete, so the peer can
				// inflate them without later packets.
				_compressor.SetInput(source, 0, count, Rebex.IO.Compression.BlockFlag.Sync);

				// Only the first compressed packet of this state carries the 2-byte zlib header,
				// which is counted in the returned size.
				if (_header == false)
				{
					destination[offset + 5] = 0x78;
					destination[offset + 6] = 0x9C;
					count = _compressor.Process(destination, offset + 7, destination.Length - 7 - offset);
					count += 2;
					_header = true;
				}
				else
				{
					count = _compressor.Process(destination, offset + 5, destination.Length - 5 - offset);
				}

				// Compressed output that does not fit in the destination buffer is treated as an
				// error, not split across packets.
				if (_compressor.State != Rebex.IO.Compression.CompressorState.EndOfInput)
					throw new SshException(SshDisconnectReason.Unspecified, "Error while compressing data.", new InvalidOperationException("Compressed block size too long."));
			}
			catch (Exception ex)
			{
				throw new SshException(SshDisconnectReason.Unspecified, "Error while compressing data.", ex);
			}

			return count;
		}
	}

	/// <summary>
	/// Encrypt-and-MAC sender: the MAC is computed over the plaintext packet and appended
	/// unencrypted after the ciphertext.
	/// </summary>
	internal class ConnectionStateEncrypt : ConnectionStateWrite
	{
		private readonly ICryptoTransform _transform;
		private readonly int _blockSize;
		private readonly int _hashSize;
		/// <summary>
		/// Only set for CBC: an SSH_MSG_IGNORE message with an empty string (type byte plus zero
		/// 4-byte length).
		/// </summary>
		private readonly byte[] _ignorePacket;
		private bool _canSendIgnore;

        public ConnectionStateEncrypt(ConnectionStateBase previousState, IHashTransform mac, ICryptoTransform transform, CipherMode mode, int? compressionLevel)
			: base(previousState, mac, compressionLevel)
		{
			if (mode == CipherMode.CBC)
			{
				_ignorePacket = new byte[] { SshMessage.IGNORE, 0, 0, 0, 0 };
			}

			_transform = transform;
			_hashSize = mac.HashSize / 8;
			// A floor of 8 keeps padding aligned to at least 8 bytes for stream-like ciphers with
			// small block sizes.
			_blockSize = Math.Max(_transform.InputBlockSize, 8);
		}

		public override void AllowIgnoreWorkaround()
		{
			_canSendIgnore = true;
		}

		public override int EncodePacket(byte[] source, int count, byte[] destination)
		{
			int offset = 0;

			// When enabled, every outgoing packet is preceded by an ignore packet in the same
			// buffer, and each consumes its own sequence number.
			if (_ignorePacket != null && _canSendIgnore)
			{
				offset = EncodePacketInner(_ignorePacket, 5, destination, offset);
			}

			return EncodePacketInner(source, count, destination, offset);
		}

		private int EncodePacketInner(byte[] source, int count, byte[] destination, int offset)
		{
			count = Compress(source, count, destination, offset);

			// Returns the framed length without the MAC, a multiple of the block size.
			int targetLength = PreparePacket(destination, offset, count);

			byte[] mac = ComputeHash(destination, offset, targetLength);
			mac.CopyTo(destination, offset + targetLength);

			_transform.TransformBlock(destination, offset, targetLength, destination, offset);

			return offset + targetLength + _hashSize;
		}

		private int PreparePacket(byte[] destination, int offset, int count)
		{
			// Rounds the 5-byte prefix plus payload up to the next block multiple. With count 10
			// and block 16: total is 16 and pad is 1, under 4, so total becomes 32, pad 17 and the
			// length field is 10 + 17 + 1 = 28.
			int totalLength = ((count + 5 - 1) / _blockSize + 1) * _blockSize;

			int pad = totalLength - count - 5;
			if (pad < 4)
			{
				totalLength += _blockSize;
				pad += _blockSize;
			}

			int length = count + pad + 1;

			// The length field is written as 4 bytes, but incoming packets are rejected once the
			// top byte is set, so the same bound applies here.
			if (length > 0x00ffffff)
			{
				throw new SshException(SshDisconnectReason.ProtocolError, StringUtil.Format("Attempt to send a packet that is too long - {0} bytes.", length));
			}

			ByteArrayHelper.WriteInt32(destination, offset, length);
			destination[offset + 4] = (byte)pad;
			destination.RandomFill(offset + count + 5, pad);

			return totalLength;
		}

		public override void Clear()
		{
			_transform.Dispose();
			base.Clear();
		}
	}

	/// <summary>
	/// Read side: EncodePacket throws, and decompressed or copied output lands in a reusable buffer
	/// owned by the state.
	/// </summary>
	internal abstract class ConnectionStateRead : ConnectionStateTransform
	{
		private readonly Rebex.IO.Compression.DeflateDecompressor _decompressor;
		private bool _compression;
		private byte[] _temp;
		private bool _header;

        public ConnectionStateRead(ConnectionStateBase previousState, IHashTransform mac, bool zlib)
			: base(previousState, mac)
		{
			_temp = new byte[0];

			if (zlib)
			{
				_decompressor = new Rebex.IO.Compression.DeflateDecompressor();

				var prevReadState = previousState as ConnectionStateRead;
                if (prevReadState != null) _compression = prevReadState._compression;
            }
		}

		public override void StartCompression()
		{
			if (_decompressor != null) _compression = true;
		}

		/// <summary>
		/// The returned array is shared and overwritten by the next call. The caller may only use
		/// the first returned-count bytes.
		/// </summary>
		protected int Decompress(ArraySegment<byte> source, out byte[] destination, int length)
		{
			if (_compression == false)
			{
				if (_temp.Length < length)
				{
					// Grows to at least length + 4096, rounded to 4096. For example, length 5000
					// gives 13191 & ~4095 = 12288.
					_temp = new byte[(length + 8191) & ~4095];
				}

				Array.Copy(source.Array, source.Offset + 5, _temp, 0, length);
				destination = _temp;
				return length;
			}

			try
			{
				if (_header == false)
				{
					// The first compressed packet skips the 2-byte zlib header written by the
					// peer.
					_decompressor.SetInput(source.Array, source.Offset + 7, length - 2, Rebex.IO.Compression.BlockFlag.None);
					_header = true;
				}
				else
				{
					_decompressor.SetInput(source.Array, source.Offset + 5, length, Rebex.IO.Compression.BlockFlag.None);
				}
				int pos = 0;

				while (true)
				{
					pos += _decompressor.Process(_temp, pos, _temp.Length - pos);

					if (_decompressor.State == Rebex.IO.Compression.CompressorState.EndOfInput)
					{
						destination = _temp;
						return pos;
					}

					// The output filled the buffer before input ran out, so it is grown and
					// decompression resumes at pos.
					if (pos == _temp.Length)
					{
						var old = _temp;
						_temp = new byte[(pos + 8191) & ~4095];
						Array.Copy(old, 0, _temp, 0, pos);
					}
				}
			}
			catch (Exception ex)
			{
				throw new SshException(SshDisconnectReason.CompressionError, "Error while decompressing data.", ex);
			}
		}

		public override int EncodePacket(byte[] source, int count, byte[] destination)
		{
			throw new NotSupportedException();
		}
	}

	/// <summary>
	/// Encrypt-and-MAC receiver. _length is -1 between packets and holds the pending payload length
	/// once a header has been decoded.
	/// </summary>
	internal class ConnectionStateDecrypt : ConnectionStateRead
	{
		private readonly ICryptoTransform _transform;
		private readonly bool _cbc;
		private readonly int _hashSize;
		private readonly int _blockSize;
		private int _length;
		private int _padding;

        public ConnectionStateDecrypt(ConnectionStateBase previousState, IHashTransform mac, ICryptoTransform transform, CipherMode mode, bool zlib)
			: base(previousState, mac, zlib)
		{
			_transform = transform;
			_cbc = (mode == CipherMode.CBC);
			_hashSize = mac.HashSize / 8;
			_blockSize = Math.Max(_transform.InputBlockSize, 8);
			_length = -1;
		}

		/// <summary>
		/// Bytes the caller must have before DecryptHeader can run.
		/// </summary>
		public override int MinBlockSize
		{
			get
			{
				return _blockSize;
			}
		}

		public override int DecryptHeader(byte[] source, int offset, int length)
		{
			if (_length >= 0)
				throw new InvalidOperationException("Invalid decoder state.");

			try
			{
				// Decrypts only the first block in place so the length and padding fields can be
				// read.
				_transform.TransformBlock(source, offset, _blockSize, source, offset);
				return _blockSize;
			}
			catch (Exception ex)
			{
				throw new SshException(SshDisconnectReason.MacError, "Error while decrypting data.", ex);
			}
		}

		public override int DecodeHeader(byte[] source, int offset, int headerLength)
		{
			var header = 0;

			// A nonzero top byte would mean a packet of 16 MiB or more, which is refused.
			if (source[offset] != 0)
				throw new SshException(SshDisconnectReason.ProtocolError, "Received invalid packet.");
			header += source[offset + 1] * 256 * 256;
			header += source[offset + 2] * 256;
			header += source[offset + 3];
			_padding = source[offset + 4];
			if (_padding < 4)
				throw new SshException(SshDisconnectReason.ProtocolError, "Received invalid packet.");

			var length = header - _padding - 1;
			if (length < 1)
				throw new SshException(SshDisconnectReason.ProtocolError, "Received invalid packet.");

			_length = length;
			// Total bytes to gather for this packet, including the length field and MAC. For
			// example, header 28, padding 6 and MAC 20 give payload 21 and a result of 52.
			return header + 4 + _hashSize;
		}

		public override int DecodePacket(ArraySegment<byte> source, out byte[] destination)
		{
			if (_length < 0)
				throw new InvalidOperationException("Invalid decoder state.");

			// Equals the packet length plus 4 minus the block already decrypted. In the example
			// above with block 16 this is 21 + 6 + 5 - 16 = 16 bytes.
			int decrypt = _length + _padding + 5 - _blockSize;
			if (decrypt > 0)
			{
				try
				{
					_transform.TransformBlock(source.Array, source.Offset + _blockSize, decrypt, source.Array, source.Offset + _blockSize);
				}
				catch (Exception ex)
				{
					throw new SshException(SshDisconnectReason.MacError, "Error while decrypting data.", ex);
				}
			}

			bool areDifferent = false;
			// The MAC covers the whole plaintext packet, length field included, and is compared
			// after it in the source.
			byte[] mac = ComputeHash(source.Array, source.Offset, decrypt + _blockSize);
			for (int i = 0; i < _hashSize; i++)
			{
				// Every byte is compared without an early exit, so the time taken does not reveal
				// where a mismatch occurs.
				areDifferent |= mac[i] != source.Array[source.Offset + decrypt + _blockSize + i];
			}

			if (areDifferent)
				throw new SshException(SshDisconnectReason.MacError, "Message authentication code is invalid.");

			var length = Decompress(source, out destination, _length);
			// Returns the decoder to the between-packets state so DecryptHeader is accepted again.
			_length = -1;
			return length;
		}

		public override void Clear()
		{
			_transform.Dispose();
			base.Clear();
		}
	}

	/// <summary>
	/// ChaCha20-Poly1305 sender. One key encrypts only the 4-byte length and the other produces the
	/// Poly1305 key and encrypts the rest.
	/// </summary>
	internal class ChaChaPolyConnectionStateEncrypt : ConnectionStateWrite
	{
		private readonly byte[] _K_1;
		private readonly byte[] _K_2;
		private readonly byte[] _nonce;
		private readonly byte[] _polyKey;
		private Symmetric.ChaCha20TransformBase _chacha20TransformK1;
		private Symmetric.ChaCha20TransformBase _chacha20TransformK2;
		private Poly1305Base _poly1305;

		public ChaChaPolyConnectionStateEncrypt(ConnectionStateBase previousState, byte[] key, int? compressionLevel)
			: base(previousState, null, compressionLevel)
		{
			_K_1 = new byte[32];
			_K_2 = new byte[32];
			// The second 32 key bytes key the length cipher and the first 32 key the payload
			// cipher.
			Array.Copy(key, 32, _K_1, 0, 32);
			Array.Copy(key, 0, _K_2, 0, 32);

			_nonce = new byte[12];

			_polyKey = new byte[32];

			_chacha20TransformK1 = Symmetric.ChaCha20TransformBase.Create(_K_1, _nonce, 0, default(Symmetric.ChaCha20ImplementationType));
			_chacha20TransformK2 = Symmetric.ChaCha20TransformBase.Create(_K_2, _nonce, 0, default(Symmetric.ChaCha20ImplementationType));

			_poly1305 = Poly1305Base.Create();
		}

		public override int EncodePacket(byte[] source, int count, byte[] destination)
		{
			count = Compress(source, count, destination, 0);
			// Pads so that padding byte, payload and padding total a multiple of 8. With count 10:
			// 10 | 7 = 15, so pad is 5 and 16 bytes result. With count 15, pad 0 becomes 8, giving
			// 24.
			int pad = (count | 0x7) - count;

			if (pad < 4)
                pad += 8;

            IncrementSequence();

			// Nonce bytes 0–3 stay zero, and the sequence number fills the last eight.
			ByteArrayHelper.WriteInt64(_nonce, 4, Sequence);

			ByteArrayHelper.WriteInt32(destination, 0, count + pad + 1);
		    _chacha20TransformK1.Reinitialize(_nonce, 0);
		    _chacha20TransformK1.TransformFinalBlock(destination, 0, 4, destination, 0);

			_chacha20TransformK2.Reinitialize(_nonce, 0);

			Array.Clear(_polyKey, 0, _polyKey.Length);
			// Encrypting 32 zero bytes yields the first keystream bytes, which become the one-time
			// Poly1305 key.
			_chacha20TransformK2.TransformFinalBlock(_polyKey, 0, 32, _polyKey, 0);

			destination[4] = (byte)pad;
			destination.RandomFill(count + 5, pad);
			count += pad + 1;
			
			// Continues with the same K_2 transform, without reinitializing it, over padding byte,
			// payload and padding.
			_chacha20TransformK2.TransformFinalBlock(destination, 4, count, destination, 4);

			_poly1305.ReInitialize(_polyKey);
			// The tag covers the encrypted length field and the encrypted body, and is written as
			// 16 bytes right after them.
			_poly1305.Process(destination, 0, count + 4);
			_poly1305.GetHash(destination.AsSpan(count + 4, 16));

			return count + 4 + 16;
		}

		public override void Clear()
		{
			if (_chacha20TransformK1 != null)
            {
                _chacha20TransformK1.Dispose();
            }

			if (_chacha20TransformK2 != null)
            {
                _chacha20TransformK2.Dispose();
            }
            
            if (_poly1305 != null)
            {
                _poly1305.Dispose();
            }

			base.Clear();
		}
	}

	/// <summary>
	/// Encrypt-then-MAC sender: the length field stays in clear, and the MAC is computed over it
	/// plus the ciphertext.
	/// </summary>
	internal class EtmConnectionStateEncrypt : ConnectionStateWrite
	{
        private readonly ICryptoTransform _transform;
        private readonly int _blockSize;
        private readonly int _hashSize;
		
		public EtmConnectionStateEncrypt(ConnectionStateBase previousState, IHashTransform mac, ICryptoTransform transform, int? compressionLevel)
			: base(previousState, mac, compressionLevel)
		{
			_transform = transform;
			_hashSize = mac.HashSize / 8;
			_blockSize = Math.Max(_transform.InputBlockSize, 8);
		}

		public override int EncodePacket(byte[] source, int count, byte[] destination)
		{
			count = Compress(source, count, destination, 0);

			int targetLength = PreparePacket(destination, count);

			// Encrypts only after the length field, in place, before the MAC is computed over the
			// result.
			_transform.TransformBlock(destination, 4, targetLength, destination, 4);
			byte[] mac = ComputeHash(destination, 0, 4 + targetLength);
			mac.CopyTo(destination, 4 + targetLength);
			
			return 4 + targetLength + _hashSize;
		}

		private int PreparePacket(byte[] destination, int count)
		{
			// Aligns padding byte, payload and padding, but not the length field. With count 10
			// and block 16: total is 16 and pad is 5, so the length field is 16.
			int totalLength = ((count / _blockSize) + 1) * _blockSize;

			int pad = totalLength - count - 1;
			if (pad < 4)
			{
				totalLength += _blockSize;
				pad += _blockSize;
			}

			int length = count + pad + 1;

			if (length > 0x00ffffff)
			{
				throw new SshException(SshDisconnectReason.ProtocolError, StringUtil.Format("Attempt to send a packet that is too long - {0} bytes.", length));
			}

			ByteArrayHelper.WriteInt32(destination, 0, length);
			destination[4] = (byte)pad;
			destination.RandomFill(count + 5, pad);

			return totalLength;
		}

		public override void Clear()
		{            
			_transform.Dispose();
			base.Clear();
		}
	}

	/// <summary>
	/// AES-GCM sender. The length field is authenticated but not encrypted, and a 16-byte tag
	/// follows the ciphertext.
	/// </summary>
	internal class GcmConnectionStateEncrypt : ConnectionStateWrite
	{
		private readonly IAeadEncryptor _transform;
		private readonly int _blockSize;
		private readonly byte[] _nonce;
        private readonly byte[] _authData;
        /// <summary>
        /// Invocation counter read from nonce bytes 4–11 and advanced once per packet, separate
        /// from the packet sequence number.
        /// </summary>
        private long _sequence;
        [Rebex.Utils.ReadOnlyField]
        private Rebex.ArrayView<byte> _nonceView;
        [Rebex.Utils.ReadOnlyField]
        private Rebex.ArrayView<byte> _authDataView;

        public GcmConnectionStateEncrypt(ConnectionStateBase previousState, IAeadEncryptor transform, byte[] nonce, int? compressionLevel)
			: base(previousState, null, compressionLevel)
		{
            _transform = transform;
			_blockSize = Math.Max(16, 8);
			_nonce = nonce;
		    _nonceView = nonce;
		    _sequence = ByteArrayHelper.ReadInt64(nonce, 4);

		    _authData = new byte[4];
		    _authDataView = _authData;
		}

		public override int EncodePacket(byte[] source, int count, byte[] destination)
		{
			count = Compress(source, count, destination, 0);
			int targetLength = PreparePacket(destination, count);

			ByteArrayHelper.WriteInt64(_nonce, 4, _sequence);
			_sequence++;
			// The 4-byte plaintext length field is passed as additional authenticated data.
			Array.Copy(destination, 0, _authData, 0, sizeof(int));
            Rebex.ArrayView<byte> input = new Rebex.ArrayView<byte>(destination, 4, targetLength);
            Rebex.ArrayView<byte> tag = new Rebex.ArrayView<byte>(destination, input.Length + 4, 16);
            targetLength = _transform.Encrypt(input, input, _nonceView, tag, _authDataView);
		    // Keeps the packet sequence number in step with other states even though no MAC uses
		    // it here.
		    IncrementSequence();

			return targetLength + 4 + 16;
		}

		private int PreparePacket(byte[] destination, int count)
		{
			// Same alignment rule as the encrypt-then-MAC framing, with a fixed 16-byte block.
			int totalLength = ((count / _blockSize) + 1) * _blockSize;

			int pad = totalLength - count - 1;
			if (pad < 4)
			{
				totalLength += _blockSize;
				pad += _blockSize;
			}

			int length = count + pad + 1;

			if (length > 0x00ffffff)
			{
				throw new SshException(SshDisconnectReason.ProtocolError, StringUtil.Format("Attempt to send a packet that is too long - {0} bytes.", length));
			}
			
			ByteArrayHelper.WriteInt32(destination, 0, length);
			destination[4] = (byte)pad;
			destination.RandomFill(count + 5, pad);

			return totalLength;
		}

		public override void Clear()
		{
            _transform.Dispose();
			base.Clear();
		}
	}
}
