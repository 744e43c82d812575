using System;
using System.Security.Cryptography;

using Rebex.Helpers;
using Rebex.Security.Cryptography;
using Rebex.Utils;

namespace Rebex.Net
{
	/// <summary>
	/// Protects one direction of records in place. Data starts with a 5-byte header (type, version,
	/// length); Transform returns the new record length including that header.
	/// </summary>
	internal abstract class TlsConnectionStateBase
	{
		// null connection
		public static readonly TlsConnectionStateBase Null = new ConnectionStateNull();

		// null connection transform
		private class ConnectionStateNull : TlsConnectionStateBase
		{
			/// <summary>
			/// Used before keys are active: the record passes through unchanged.
			/// </summary>
			public override int Transform(byte[] data, int count)
			{
				return count;
			}
		}

		public abstract int Transform(byte[] data, int count);

		public virtual ICryptoTransform Cipher
		{
			get
			{
				return null;
			}
		}

		public virtual void Clear()
		{
		}
	}

	/// <summary>
	/// MAC-then-encrypt states. A 64-bit big-endian sequence number starts at zero and enters every
	/// MAC.
	/// </summary>
	internal abstract class TlsConnectionStateTransform : TlsConnectionStateBase
	{
		private IHashTransform _mac;
		private byte[] _sequence = new byte[8];
		private TlsProtocol _version;

		public TlsConnectionStateTransform(IHashTransform mac, TlsProtocol version)
		{
			_mac = mac;
			_version = version;
		}

		public TlsProtocol Version
		{
			get
			{
				return _version;
			}
		}

		public byte[] Sequence
		{
			get
			{
				return _sequence;
			}
		}

		public void IncrementSequence()
		{
			// Big-endian increment with carry, e.g. 00..00 FF becomes 00..01 00. All FF wraps to
			// zero.
			for (int i = 7; i >= 0; i--)
			{
				if (_sequence[i] < 255)
				{
					_sequence[i]++;
					return;
				}

				_sequence[i] = 0;
			}

			Array.Clear(_sequence, 0, 8);
		}

		/// <summary>
		/// Data must begin with the record header, and its length field must already hold the
		/// plaintext length.
		/// </summary>
		public byte[] ComputeHash(byte[] data, int offset, int count)
		{
			_mac.Reset();

			// sequence
			_mac.Process(_sequence, 0, 8);

			// type + legacy version + length    
			if (_version >= TlsProtocol.TLS10)
			{
				_mac.Process(data, offset, count);
			}
			else
			{
				_mac.Process(data, offset, 1);
				_mac.Process(data, offset + 3, count - 3);
			}

			return _mac.GetHash();
		}

		public override void Clear()
		{
			_mac.Dispose();
			base.Clear();
		}
	}

	internal class TlsConnectionStateWrite : TlsConnectionStateTransform
	{
		private ICryptoTransform _cipher;
		private bool _cbc;
		private int _blockSize;

		public TlsConnectionStateWrite(IHashTransform mac, ICryptoTransform cipher, bool cbc, TlsProtocol version)
			: base(mac, version)
		{			
			_cipher = cipher;
			_cbc = cbc;
			_blockSize = _cipher.InputBlockSize;
		}

		public override ICryptoTransform Cipher
		{
			get
			{
				return _cipher;
			}
		}

		/// <summary>
		/// The buffer needs room after count for the MAC, padding and, for TLS 1.1/1.2, one extra
		/// block for the explicit IV. The header length is rewritten at the end.
		/// </summary>
		public override int Transform(byte[] data, int count)
		{
			int total_count;
			// The MAC is taken over the plaintext before anything is moved or encrypted.
			byte[] hash = ComputeHash(data, 0, count);

			if (_cbc)
			{
				// Padding makes payload + MAC + length byte a multiple of the block size. E.g.
				// 16-byte blocks, count 105, 20-byte MAC: 121 % 16 = 9, so padding is 7 and total
				// is 133, with 128 bytes encrypted.
				int padding_length = (_blockSize - (count - 5 + hash.Length + 1) % _blockSize) % _blockSize;
				total_count = count + hash.Length + 1 + padding_length;

				// insert hash
				Array.Copy(hash, 0, data, count, hash.Length);

				switch (Version)
				{
					case TlsProtocol.TLS11:
					case TlsProtocol.TLS12:

						// for > SSL 3.0 cbc mode has separate IV
						Array.Copy(data, 5, data, 5 + _blockSize, count - 5 + hash.Length);
						count += _blockSize;
						total_count += _blockSize;

						// create new IV
						ArrayUtils.RandomFill(data, 5, _blockSize);

						// Falls into the TLS padding fill with count already including the IV
						// block.
						goto case TlsProtocol.TLS10;

					case TlsProtocol.TLS10:
	
						// padding bytes length fill
						for (int i = 0; i <= padding_length; i++)
						{
							data[count + hash.Length + i] = (byte)padding_length;
						}
						break;

					case TlsProtocol.SSL30:

						// padding are random bytes + last padding_length
						ArrayUtils.RandomFill(data, count + hash.Length, padding_length);
						data[count + hash.Length + padding_length] = (byte)padding_length;
						break;
				}

				_cipher.TransformBlock(data, 5, total_count - 5, data, 5);
			}
			else
			{
				// No padding here. Payload and MAC go through the same transform one after the
				// other, so the keystream continues across both.
				total_count = count + hash.Length;
				_cipher.TransformBlock(data, 5, count - 5, data, 5);
				_cipher.TransformBlock(hash, 0, hash.Length, data, count);
			}

			// update length			
			data[3] = (byte)((total_count - 5) >> 8);
			data[4] = (byte)((total_count - 5) & 255);

			IncrementSequence();

			return total_count;
		}

		public override void Clear()
		{
			_cipher.Dispose();
			base.Clear();
		}
	}

	internal class TlsConnectionStateRead : TlsConnectionStateTransform
	{
		private ICryptoTransform _cipher;
		private int _hashSize;
		private bool _cbc;
		private int _blockSize;

		public TlsConnectionStateRead(IHashTransform mac, ICryptoTransform cipher, bool cbc, TlsProtocol version)
			: base(mac, version)
		{
			_cipher = cipher;
			_hashSize = mac.HashSize / 8;
			_blockSize = _cipher.InputBlockSize;
			_cbc = cbc;
		}

		public override ICryptoTransform Cipher
		{
			get
			{
				return _cipher;
			}
		}

		/// <summary>
		/// Decrypts in place, then strips the MAC, padding and any explicit IV. Returns the
		/// plaintext record length including the header.
		/// </summary>
		public override int Transform(byte[] data, int count)
		{		
			// try to transform the part after header (version+length) - the length is "transparent"
			try
			{
				_cipher.TransformBlock(data, 5, count - 5, data, 5);
			}
			catch (Exception e)
			{			
				// exception due to pad decrypt failure is decryption_failed
				throw new TlsException(AlertDescription.DecryptionFailure, e);
			}

			int new_count = count - _hashSize;
			bool invalid = false;

			if (_cbc)
			{
				// for Block cipher in CBC mode
				byte padding_length = data[count - 1];

				// remove pad length and pad (if any)
				new_count -= padding_length + 1;

				// 0 + 1 should be minimal length because at least HELLO message 
				// should be always sent and that message is more than 1 byte 
				// length
				if (new_count < 5)
				{
					throw new TlsException(AlertDescription.BadRecordMac);
				}

				// SSL 3.0 padding content is not checked, only its length.
				if (Version >= TlsProtocol.TLS10)
				{
					// check padding contents
					for (int i = new_count + _hashSize; i < count; ++i)
					{
						if (data[i] != padding_length)
						{
							// A mismatch is only flagged. The MAC is still computed, and both
							// failures raise the same BadRecordMac alert.
							invalid = true;
						}
					}
				}

				if (Version >= TlsProtocol.TLS11)
				{
					// The explicit IV block is dropped, and payload plus MAC move down to start
					// right after the header.
					new_count -= _blockSize;
					if (new_count < 5)
					{
						throw new TlsException(AlertDescription.BadRecordMac);
					}
					Array.Copy(data, 5 + _blockSize, data, 5, new_count - 5 + _hashSize);
				}
			}

			// The header must carry the plaintext length before the MAC check, since the MAC
			// covers the header.
			data[3] = (byte)((new_count - 5) >> 8);
			data[4] = (byte)((new_count - 5) & 255);

			byte[] hash = ComputeHash(data, 0, new_count);

			// check verification data
			for (int i = 0; i < _hashSize; ++i)
			{
				if (data[new_count + i] != hash[i])
				{
					invalid = true;
				}
			}

			if (invalid)
			{
				// all of these should end with bad_record_mac alert
				throw new TlsException(AlertDescription.BadRecordMac);
			}

			// Advanced only for records that pass the MAC and padding checks.
			IncrementSequence();

			return new_count;
		}

		public override void Clear()
		{
			_cipher.Dispose();
			base.Clear();
		}
	}

	/// <summary>
	/// AEAD states use a 12-byte nonce of salt followed by an 8-byte explicit part written at
	/// offset 4, and 13 bytes of additional data: sequence (8) plus header (5).
	/// </summary>
	internal abstract class TlsConnectionStateGcm : TlsConnectionStateBase
	{
		[ReadOnlyField]
		protected ArrayView<byte> _nonceView;
		protected readonly byte[] _nonce;
		protected readonly byte[] _additional_data;
		[ReadOnlyField]
		protected ArrayView<byte> _additionalDataView;

		public TlsConnectionStateGcm(byte[] salt)
		{
			_nonce = new byte[12];
			_nonceView = _nonce;
			_additional_data = new byte[13]; //the size of the following AdditionalData value: seq_num (8) + TLSCompressed.type (1) + TLSCompressedVersion (2) + TLSCompressed.length (2) = 13
			_additionalDataView = _additional_data;

			salt.CopyTo(_nonce, 0); //copying as much bytes from session salt into the body of the nonce as required by salt size
		}
	}

	internal class TlsConnectionStateGcmWrite : TlsConnectionStateGcm
	{
		private readonly IAeadEncryptor _encryptor;
		private long _sequence;

		public TlsConnectionStateGcmWrite(IAeadEncryptor encryptor, byte[] salt)
			: base(salt)
		{
			_encryptor = encryptor;
		}

		public override int Transform(byte[] data, int count)
		{
			ByteArrayHelper.WriteInt64(_additional_data, 0, _sequence);
			_sequence++;
			// The header is copied while its length field still holds the plaintext length.
			Array.Copy(data, 0, _additional_data, 8, 5);

			// The sequence number doubles as the explicit nonce, e.g. the first record uses salt
			// followed by eight zero bytes.
			Array.Copy(_additional_data, 0, _nonce, 4, 8);

			var dataView = new ArrayView<byte>(data, 5, count - 5);
			// Ciphertext is placed 8 bytes further on, leaving room for the explicit nonce; the
			// tag follows it. The buffer needs count + 24 bytes.
			var toEncrypt = new ArrayView<byte>(data, 13, dataView.Length);
			var tagView = new ArrayView<byte>(data, 13 + dataView.Length, 16);

			var retCount = _encryptor.Encrypt(dataView, toEncrypt, _nonceView, tagView, _additionalDataView);
			retCount += 16; //adding tag lenght
			retCount += 13; //adding additional data lenght

			data[3] = (byte)((retCount - 5) >> 8);
			data[4] = (byte)((retCount - 5) & 255);

			// Written only after encryption, because these bytes were part of the plaintext input.
			Array.Copy(_additional_data, 0, data, 5, 8);

			return retCount;
		}

		public override void Clear()
		{
			_encryptor.Dispose();
		}
	}

	internal class TlsConnectionStateGcmRead : TlsConnectionStateGcm
	{
		private readonly IAeadDecryptor _decryptor;
		private long _seq_num;

		public TlsConnectionStateGcmRead(IAeadDecryptor decryptor, byte[] salt)
			: base(salt)
		{
			_decryptor = decryptor;
		}

		public override int Transform(byte[] data, int count)
		{
			// Layout: header (5), explicit nonce (8), ciphertext, tag (16).
			var tagView = new ArrayView<byte>(data, count - 16, 16);

			Array.Copy(data, 5, _nonce, 4, 8); //nonce_explicit is supposed to be in the first 8 bytes of every fragment

			// E.g. count 129 becomes 105, so the header again says 100, matching the additional
			// data the sender used.
			count -= 24; //removing nonce explicit presented separately, and the following tag

			data[3] = (byte)((count - 5) >> 8); //resetting the lenght of the data since the nonce expli is separate, and tag is already removed
			data[4] = (byte)((count - 5) & 255);

			Array.Copy(data, 0, _additional_data, 8, 5);

			//remaining bytes in the ad are the sequence numbers of the data
			ByteArrayHelper.WriteInt64(_additional_data, 0, _seq_num);
			_seq_num++;

			try
			{
				var decryptView = new ArrayView<byte>(data, 13, count - 5);
				var retView = new ArrayView<byte>(data, 5, decryptView.Length);
				// The plaintext lands right after the header, overwriting the explicit nonce.
				return _decryptor.Decrypt(decryptView, retView, _nonceView, tagView, _additionalDataView) + 5; //reinstate what you removed
			}
			catch (Exception e)
			{
				throw new TlsException(AlertDescription.DecryptionFailure, e);
			}
		}

		public override void Clear()
		{
			_decryptor.Dispose();
		}
	}

	/// <summary>
	/// No explicit nonce on the wire. The nonce is the salt with its last 8 bytes XORed with the
	/// big-endian sequence number.
	/// </summary>
	internal abstract class TlsConnectionStatePolyChaCha : TlsConnectionStateBase
	{
		[ReadOnlyField]
		protected ArrayView<byte> _nonceView;
		protected readonly byte[] _salt;
		protected readonly byte[] _nonce;
		protected readonly byte[] _additional_data;
		[ReadOnlyField]
		protected ArrayView<byte> _additionalDataView;

		public TlsConnectionStatePolyChaCha(byte[] salt)
		{
			_nonce = new byte[12];
			_nonceView = _nonce;
			_salt = salt;
			_additional_data = new byte[13]; //the size of the following AdditionalData value: seq_num (8) + TLSCompressed.type (1) + TLSCompressedVersion (2) + TLSCompressed.length (2) = 13
			_additionalDataView = _additional_data;
		}
	}

	/// <remarks>
	/// Decided to split TlsConnectionStatePolyChaChaWrite and TlsConnectionStatePolyChaChaRead due to optimization,
	/// since PolyChaCha fragments do not have the same format as regular GCM messages, so we can skip nonce and padding extractions.
	/// </remarks>
	internal class TlsConnectionStatePolyChaChaWrite : TlsConnectionStatePolyChaCha
	{
		private readonly IAeadEncryptor _encryptor;
		private long _seq_num;

		public TlsConnectionStatePolyChaChaWrite(IAeadEncryptor encryptor, byte[] salt)
			: base(salt)
		{
			_encryptor = encryptor;
		}

		public override int Transform(byte[] data, int count)
		{
			ByteArrayHelper.WriteInt64(_additional_data, 0, _seq_num);
			_seq_num++;
			Array.Copy(data, 0, _additional_data, 8, 5);

			// The salt is copied again for every record because the XOR changes the nonce in
			// place.
			_salt.CopyTo(_nonce, 0);
			for (int i = 0; i < 8; i++)
			{
				_nonce[i + 4] ^= _additional_data[i];
			}

			var dataView = new ArrayView<byte>(data, 5, count - 5);
			var tagView = data.Slice(5 + dataView.Length, 16);

			var retCount = _encryptor.Encrypt(dataView, dataView, _nonceView, tagView, _additionalDataView);
			retCount += 16; //adding tag lenght
			// Adds 16 for the tag and 5 for the header; the record carries no explicit nonce.
			retCount += 5; //adding additional data lenght

			data[3] = (byte)((retCount - 5) >> 8);
			data[4] = (byte)((retCount - 5) & 255);

			return retCount;
		}

		public override void Clear()
		{
			_encryptor.Dispose();
		}
	}

	/// <remarks>
	/// Decided to split TlsConnectionStatePolyChaChaWrite and TlsConnectionStatePolyChaChaRead due to optimization,
	/// since PolyChaCha fragments do not have the same format as regular GCM messages, so we can skip nonce and padding extractions.
	/// </remarks>
	internal class TlsConnectionStatePolyChaChaRead : TlsConnectionStatePolyChaCha
	{
		private readonly IAeadDecryptor _decryptor;
		private long _seq_num;

		public TlsConnectionStatePolyChaChaRead(IAeadDecryptor decryptor, byte[] salt)
			: base(salt)
		{
			_decryptor = decryptor;
		}

		public override int Transform(byte[] data, int count)
		{
			var tagView = new ArrayView<byte>(data, count - 16, 16);
			// Only the tag is removed; this format has no explicit nonce to strip.
			count -= 16; //removing the tag

			data[3] = (byte)((count - 5) >> 8); //resetting the lenght of the data since the nonce expli is separate, and tag is already removed
			data[4] = (byte)((count - 5) & 255);

			// The header, now holding the plaintext length, forms the tail of the additional data.
			Array.Copy(data, 0, _additional_data, 8, 5);

			//remaining bytes in the ad are the sequence numbers of the data
			ByteArrayHelper.WriteInt64(_additional_data, 0, _seq_num);
			_seq_num++;

			_salt.CopyTo(_nonce, 0);
			for (int i = 0; i < 8; i++)
			{
				_nonce[i + 4] ^= _additional_data[i];
			}

			try
			{
				var dataView = new ArrayView<byte>(data, 5, count - 5);
				return _decryptor.Decrypt(dataView, dataView, _nonceView, tagView, _additionalDataView) + 5; //reinstate what you removed
			}
			catch (Exception e)
			{
				throw new TlsException(AlertDescription.DecryptionFailure, e);
			}
		}

		public override void Clear()
		{
			_decryptor.Dispose();
		}
	}
}
