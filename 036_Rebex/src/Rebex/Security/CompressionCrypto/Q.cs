using System;
using System.ComponentModel;
using System.IO;
using System.Text;
using Rebex.IO.Compression;
namespace Rebex.Security.CompressionCrypto
{
	/// <summary>
	/// Abstract base class for encryption streams.
	/// </summary>
	internal abstract class EncryptionStream : Stream
	{
		private Stream _inner;
		private readonly Rebex.IO.Compression.Streams.OpenMode _mode;
		// internal buffer for input/output data
		private readonly byte[] _buffer;
		private readonly bool _leaveOpen;

		// header and footer data
		private byte[] _headerData;
		private byte[] _footerData;
		private int _headerOffset, _footerOffset;

		// current state
		private StreamState _state;
		/// <summary>
		/// _success is false only while a Write is in progress. A Write that throws leaves it
		/// false, and Close then skips the footer instead of sealing partial output.
		/// </summary>
		private bool _success, _closed;

		// methods overridden in derived classes
		protected abstract void TransformBlock(byte[] inputBuffer, int inputOffset, int inputCount, byte[] outputBuffer, int outputOffset);
		protected abstract byte[] GetHeaderData();
		protected abstract byte[] GetFooterData();

		public EncryptionStream(Stream inner, Rebex.IO.Compression.Streams.OpenMode mode, bool leaveOpen)
		{
			if (inner == null)
				throw new ArgumentNullException("inner", "Stream cannot be null.");
			if (mode != Rebex.IO.Compression.Streams.OpenMode.Read &&
				mode != Rebex.IO.Compression.Streams.OpenMode.Write)
				throw wWGvS.CFNjYx.CqgYAsZ("mode", mode, "Specified mode is invalid.");

			_inner = inner;
			_mode = mode;
			_leaveOpen = leaveOpen;
			// All data moves through this buffer in chunks of at most 512 bytes, in both read and
			// write mode.
			_buffer = new byte[512];
			_success = true;
		}
		/// <summary>
		/// One generator is shared by all encryption streams for their random salts.
		/// </summary>
		internal static readonly System.Security.Cryptography.RandomNumberGenerator Rng =
			new System.Security.Cryptography.RNGCryptoServiceProvider();
		private int CopyHeaderData(byte[] buffer, int offset, int count)
		{
			// copy data from internal header buffer
			if (_headerData == null)
				_headerData = GetHeaderData();
			int length = Math.Min(_headerData.Length - _headerOffset, count);
			Array.Copy(_headerData, _headerOffset, buffer, offset, length);
			_headerOffset += length;
			return length;
		}
		/// <summary>
		/// GetFooterData is called only on first entry to the Footer state. For AES this closes the
		/// MAC, so it must not run before every data byte has passed through TransformBlock.
		/// </summary>
		private int CopyFooterData(byte[] buffer, int offset, int count)
		{
			// copy data from internal footer buffer
			if (_footerData == null)
				_footerData = GetFooterData();
			int length = Math.Min(_footerData.Length - _footerOffset, count);
			Array.Copy(_footerData, _footerOffset, buffer, offset, length);
			_footerOffset += length;
			return length;
		}
		/// <summary>
		/// Reads encrypted data from the stream, up to <em>count</em> bytes.
		/// </summary>
		/// <param name="buffer">An array of bytes to hold the data. Must not be null.</param>
		/// <param name="offset">The location in <em>buffer</em> to begin storing the data. Must be greater than or equal to zero.</param>
		/// <param name="count">The number of bytes to be read from the stream. Must be greater than or equal to zero.</param>
		/// <returns>The number of bytes read from the stream.</returns>
		public override int Read(byte[] buffer, int offset, int count)
		{
			if (_mode != Rebex.IO.Compression.Streams.OpenMode.Read)
				throw new NotSupportedException("The stream is not opened for reading.");
			// validate arguments
			if (buffer == null)
				throw new ArgumentNullException("buffer", "Output buffer cannot be null.");
			if (offset < 0 || offset > buffer.Length)
				throw wWGvS.CFNjYx.CqgYAsZ("offset", offset, "Offset is outside the bounds of an array.");
			if (count < 0 || offset + count > buffer.Length)
				throw new ArgumentException("Count is outside the bounds of an array.", "count");
			if (count == 0)
				return 0;

			// read data
			int length, totalCount = 0;
			// Short inner reads do not end the loop; it keeps filling the caller's buffer, so Read
			// returns less than count only when the footer is done.
			while (count > 0)
			{
				switch (_state)
				{
					case StreamState.Header: // read header
						length = CopyHeaderData(buffer, offset, count);
						offset += length;
						count -= length;
						totalCount += length;
						if (_headerOffset == _headerData.Length)
							_state = StreamState.Data;
						break;

					// In read mode this stream encrypts what it reads: plaintext comes from the
					// inner stream and ciphertext goes to the caller.
					case StreamState.Data: // read data
						length = Math.Min(_buffer.Length, count);
						length = _inner.Read(_buffer, 0, length);
						if (length > 0)
						{
							TransformBlock(_buffer, 0, length, buffer, offset);
							offset += length;
							count -= length;
							totalCount += length;
						}
						else
						{
							// A zero-byte read from the inner stream is taken as the end of the
							// data, and only then is the footer built.
							_state = StreamState.Footer;
						}
						break;

					case StreamState.Footer: // read footer
						length = CopyFooterData(buffer, offset, count);
						offset += length;
						count -= length;
						totalCount += length;
						if (_footerOffset == _footerData.Length)
							_state = StreamState.Finished;
						break;

					// Once Finished, every further Read returns 0.
					case StreamState.Finished: // end of input
						return totalCount;
				}
			}

			return totalCount;
		}
		/// <summary>
		/// Encrypts data and writes it to the stream.
		/// </summary>
		/// <param name="buffer">An array of bytes containing the input data. Must not be null.</param>
		/// <param name="offset">The location in <em>buffer</em> to begin reading the data. Must be greater than or equal to zero.</param>
		/// <param name="count">The number of bytes to be written to the stream. Must be greater than or equal to zero.</param>
		public override void Write(byte[] buffer, int offset, int count)
		{
			if (_mode != Rebex.IO.Compression.Streams.OpenMode.Write)
				throw new NotSupportedException("The stream is not opened for writing.");
			// validate arguments
			if (buffer == null)
				throw new ArgumentNullException("buffer", "Input buffer cannot be null.");
			if (offset < 0 || offset > buffer.Length)
				throw wWGvS.CFNjYx.CqgYAsZ("offset", offset, "Offset is outside the bounds of an array.");
			if (count < 0 || offset + count > buffer.Length)
				throw new ArgumentException("Count is outside the bounds of an array.", "count");

			// write data
			_success = false;
			while (count > 0)
			{
				int length = Process(buffer, offset, count);
				offset += length;
				count -= length;
			}
			_success = true;
		}
		protected int Process(byte[] buffer, int offset, int count)
		{
			int length = 0;
			switch (_state)
			{
				case StreamState.Header: // write header
					// The header is copied in one piece. The headers here are 10 to 18 bytes for
					// AES and 12 for pkweak, well under the 512-byte work buffer.
					length = CopyHeaderData(_buffer, 0, _buffer.Length);
					_inner.Write(_buffer, 0, length);
					_state = StreamState.Data;
					break;
				case StreamState.Data: // write data
					// At most 512 bytes go through per call. The cipher yields the same number of
					// bytes, which go straight to the inner stream.
					length = Math.Min(count, _buffer.Length);
					TransformBlock(buffer, offset, length, _buffer, 0);
					_inner.Write(_buffer, 0, length);
					offset += length;
					count -= length;
					break;
				case StreamState.Footer: // write footer
					length = CopyFooterData(_buffer, 0, _buffer.Length);
					_inner.Write(_buffer, 0, length);
					_state = StreamState.Finished;
					break;
				case StreamState.Finished: // end of output
					throw new InvalidOperationException("Unable to accept more data because the stream has already been closed.");
			}
			return length;
		}

		/// <summary>
		/// Flushes internal buffers and causes underlying stream to flush its internal buffers.
		/// </summary>
		public override void Flush()
		{
			if (_mode == Rebex.IO.Compression.Streams.OpenMode.Write)
			{
				_inner.Flush();
			}
		}

		/// <summary>
		/// Closes the stream.
		/// </summary>
		public override void Close()
		{
			// Close can be reached more than once, directly and through Dispose. The flag keeps
			// the footer from being written twice.
			if (_closed)
				return;
			_closed = true;

			// The footer is written once, here, and only in write mode when no Write failed. For
			// AES it carries the MAC over everything written.
			if (_mode == Rebex.IO.Compression.Streams.OpenMode.Write && _success)
			{
				// flush data
				_state = StreamState.Footer;
				// With count 0 the Footer case writes the whole footer and moves to Finished, so
				// any later Write throws.
				Process(_buffer, 0, 0);
			}

			base.Close();
		}

		/// <summary>
		/// Gets a value indicating whether the current stream supports reading.
		/// </summary>
		public override bool CanRead
		{
			get { return _mode == Rebex.IO.Compression.Streams.OpenMode.Read; }
		}

		/// <summary>
		/// Gets a value indicating whether the current stream supports seeking.
		/// </summary>
		public override bool CanSeek
		{
			get { return false; }
		}

		/// <summary>
		/// Gets a value indicating whether the current stream supports writing.
		/// </summary>
		public override bool CanWrite
		{
			get { return _mode == Rebex.IO.Compression.Streams.OpenMode.Write; }
		}

		/// <summary>
		/// Gets the length in bytes of the stream.
		/// </summary>
		public override long Length
		{
			get { throw new NotSupportedException(); }
		}

		/// <summary>
		/// Gets or sets the position within the current stream.
		/// </summary>
		public override long Position
		{
			get { throw new NotSupportedException(); }
			set { throw new NotSupportedException(); }
		}

		/// <summary>
		/// This operation is not supported.
		/// </summary>
		public override long Seek(long offset, SeekOrigin origin)
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// This operation is not supported.
		/// </summary>
		/// <param name="value">The desired length of the current stream in bytes.</param>
		public override void SetLength(long value)
		{
			throw new NotSupportedException();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// With leaveOpen the inner stream is not closed; only this stream's reference to
				// it is replaced.
				if (_leaveOpen)
					_inner = BdMYQc.cDLdcHZ.ZgbePZ;
				else
					_inner.Close();
			}
		}
		// state of the stream
		private enum StreamState
		{
			Header,     // writing header
			Data,       // writing data
			Footer,     // writing footer
			Finished
		}
	}

    /// <summary>
    /// Implements encryption of a stream using AES encryption.
    /// </summary>
	internal class AesEncryptionStream : EncryptionStream
	{
		private readonly System.Security.Cryptography.ICryptoTransform _encryptor;
		private readonly System.Security.Cryptography.HMACSHA1 _mac;

		// this array contains the salt and the confirmation bytes
		private readonly byte[] _headerData;

		/// <summary>
		/// Initializes new intance of the AesEncryptionStream class with
		/// specified output stream, compression mode, algorithm and password.
		/// </summary>
		/// <param name="inner">The output stream. Must not be <b>null</b>.</param>
		/// <param name="mode">Compression mode.</param>
		/// <param name="algorithm">Encryption algorithm.</param>
		/// <param name="password">Password to be used to encrypt data.</param>
		public AesEncryptionStream(Stream inner, Rebex.IO.Compression.Streams.OpenMode mode, Rebex.IO.Compression.EncryptionAlgorithm algorithm, string password) :
			this(inner, mode, algorithm, password, false)
		{
		}

		// this constructor allows setting of the leaveOpen flag
		internal AesEncryptionStream(Stream inner, Rebex.IO.Compression.Streams.OpenMode mode, Rebex.IO.Compression.EncryptionAlgorithm algorithm, string password, bool leaveOpen) :
			base(inner, mode, leaveOpen)
		{
			int keyLength;
			switch (algorithm)
			{
				case Rebex.IO.Compression.EncryptionAlgorithm.Aes128:
					keyLength = 16;
					break;
				case Rebex.IO.Compression.EncryptionAlgorithm.Aes192:
					keyLength = 24;
					break;
				case Rebex.IO.Compression.EncryptionAlgorithm.Aes256:
					keyLength = 32;
					break;
				default:
					throw wWGvS.CFNjYx.CqgYAsZ("algorithm", algorithm, "Invalid encryption algorithm.");
			}

			// The salt is half the key length, giving 8, 12 or 16 bytes. The header is then 10, 14
			// or 18 bytes.
			int saltLength = keyLength / 2;
			var salt = new byte[saltLength];
			Rng.GetBytes(salt); // generate salt

			// derive key, MAC key and confirmation bytes
			var pbkdf2 = new System.Security.Cryptography.Rfc2898DeriveBytes(password, salt, 1000);
			// The order must match the decryptor: cipher key, MAC key, then two confirmation
			// bytes. Each GetBytes call continues the same PBKDF2 output, so AES-256 draws 32 + 32
			// + 2 = 66 bytes in all.
			byte[] aesKey = pbkdf2.GetBytes(keyLength);
			byte[] macKey = pbkdf2.GetBytes(keyLength);
			byte[] confirmationBytes = pbkdf2.GetBytes(2);

			// create MAC and AES encryptor
			_mac = new System.Security.Cryptography.HMACSHA1(macKey);
			_encryptor = new BdMYQc.vMkKeZ(aesKey, 16);

			// create header data = salt + confirmation bytes
			_headerData = new byte[saltLength + 2];
			Array.Copy(salt, 0, _headerData, 0, saltLength);
			Array.Copy(confirmationBytes, 0, _headerData, saltLength, 2);

            // Writing the header here puts it on the inner stream before the first Write, so Write
            // in the base class only meets the Data state.
            if (CanWrite)
                // write header
                Process(null, 0, 0);
		}

		/// <summary>
		/// The MAC is taken over the ciphertext just written to the output buffer, matching the
		/// decryptor, which MACs its input before decrypting. inputCount bytes in must give
		/// inputCount bytes out, or the base class would write the wrong amount.
		/// </summary>
		protected override void TransformBlock(byte[] inputBuffer, int inputOffset, int inputCount, byte[] outputBuffer, int outputOffset)
		{
			// encrypt data
			if (_encryptor.TransformBlock(inputBuffer, inputOffset, inputCount, outputBuffer, outputOffset) != inputCount)
				throw new System.Security.Cryptography.CryptographicException("Encryption failed.");
			// compute MAC
			if (_mac.TransformBlock(outputBuffer, outputOffset, inputCount, null, 0) != inputCount)
				throw new System.Security.Cryptography.CryptographicException("MAC computation failed.");
		}

		// returns header data = salt + confirmation bytes
		protected override byte[] GetHeaderData()
		{
			return _headerData;
		}

		// returns footer data, footer data are 10 bytes of message authentication code
		protected override byte[] GetFooterData()
		{
			// finish MAC computation
			_mac.TransformFinalBlock(_headerData, 0, 0);
			// The MAC was closed just above with an empty final block; the header array only
			// serves as a non-null input of length zero.
			byte[] computedMac = _mac.Hash;
			if (computedMac.Length < 10)
				throw new System.Security.Cryptography.CryptographicException("Cannot retireve MAC.");
			
			// return 10 bytes of encrypted data's MAC
			byte[] result = new byte[10];
			// Only the first 10 of the 20 HMAC-SHA1 bytes are kept, and the decryptor compares the
			// same 10.
			Array.Copy(computedMac, 0, result, 0, 10);
			return result;
		}

		protected override void Dispose(bool disposing)
		{
			// _mac is created before _encryptor in the constructor, so a non-null _encryptor means
			// _mac is set too.
			if (disposing && _encryptor != null)
			{
				_encryptor.Dispose();
				_mac.Clear();
			}

			base.Dispose(disposing);
		}
	}

    /// <summary>
    /// Implements encryption of a stream using pkweak encryption.
    /// </summary>
    internal class PkweakEncryptionStream : EncryptionStream
	{
		private readonly System.Security.Cryptography.ICryptoTransform _encryptor;

		// this array contains the salt and a confirmation character
		private readonly byte[] _headerData;

		internal PkweakEncryptionStream(Stream inner, Rebex.IO.Compression.Streams.OpenMode mode, string password, uint crcValue, bool leaveOpen) :
			base(inner, mode, leaveOpen)
		{
			// generate salt
			var salt = new byte[10];
			Rng.GetBytes(salt);

			// derive key
			_encryptor = new BdMYQc.cXaweQZ(password);
            
			// create header data = salt + confirmation bytes
			_headerData = new byte[12];
			// The decryptor also runs all 12 header bytes through its cipher before any data, so
			// this order must stay as it is.
			_encryptor.TransformBlock(salt, 0, 10, _headerData, 0);
			// Bytes 10 and 11 hold bits 16-23 and 24-31 of the CRC. For 0xAABBCCDD they are 0xBB
			// and 0xAA. The decryptor checks only byte 11.
			_headerData[10] = (byte)(crcValue >> 16);
			_headerData[11] = (byte)(crcValue >> 24);
			// The two CRC bytes are encrypted in place, right after the salt.
			_encryptor.TransformBlock(_headerData, 10, 2, _headerData, 10);

            if (CanWrite)
                // write header
                Process(null, 0, 0);
		}

		protected override void TransformBlock(byte[] inputBuffer, int inputOffset, int inputCount, byte[] outputBuffer, int outputOffset)
		{
			// encrypt data
			if (_encryptor.TransformBlock(inputBuffer, inputOffset, inputCount, outputBuffer, outputOffset) != inputCount)
				throw new System.Security.Cryptography.CryptographicException("Encryption failed.");
		}

		// returns header data = salt + confirmation bytes
		protected override byte[] GetHeaderData()
		{
			return _headerData;
		}

		// returns an empty array because there is no footer data
		protected override byte[] GetFooterData()
		{
			// An empty footer makes the Footer state write nothing and go straight to Finished.
			return new byte[0];
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && _encryptor != null)
				_encryptor.Dispose();

			base.Dispose(disposing);
		}
	}

	/// <summary>
	/// Base class for all decryption streams.
	/// </summary>
	internal abstract class DecryptionStream : Stream
	{
		private Stream _inner;
		private readonly Rebex.IO.Compression.Streams.OpenMode _mode;
		private readonly byte[] _buffer;
		private long _encryptedLength;
		private readonly bool _leaveOpen;

		// this array contains the header data
		private byte[] _headerData;

		// this array contains the footer data
		private byte[] _footerData;

		// offset of the next byte to be consumed
		private int _headerOffset, _footerOffset;

		// current state
		private StreamState _state;

		// abstract methods
		protected abstract void TransformBlock(byte[] inputBuffer, int inputOffset, int inputCount, byte[] outputBuffer, int outputOffset);
		protected abstract int HeaderLength { get; }
		protected abstract int FooterLength { get; }
		protected abstract void ProcessHeaderData(byte[] buffer, int offset, int count);
		protected abstract void ProcessFooterData(byte[] buffer, int offset, int count);

		// helper constructor
		protected DecryptionStream(Stream inner, Rebex.IO.Compression.Streams.OpenMode mode, long encryptedLength, bool leaveOpen)
		{
			// validate arguments
			if (inner == null)
				throw new ArgumentNullException("inner", "Stream cannot be null.");
			if (mode != Rebex.IO.Compression.Streams.OpenMode.Read &&
				mode != Rebex.IO.Compression.Streams.OpenMode.Write)
				throw wWGvS.CFNjYx.CqgYAsZ("mode", mode, "Specified mode is invalid.");

			_inner = inner;
			_mode = mode;
			_leaveOpen = leaveOpen;
			_encryptedLength = encryptedLength;
			_buffer = new byte[512];
		}

		// blocking, reads the specified amount of data
		protected void ReadFull(byte[] buffer, int offset, int count)
		{
			int totalCount = count;
			while (count > 0)
			{
				// Inner reads may return fewer bytes than asked, so this loops. An early end
				// throws rather than leaving a short header or footer.
				int read = _inner.Read(buffer, totalCount - count, count);
				if (read <= 0)
					throw new System.Security.Cryptography.CryptographicException("Not enough data within the encrypted stream.");
				count -= read;
			}
		}

		// called after the header data have been read
		private void OnHeaderRead()
		{
			// forward header data and mark the last bytes as the footer data
			ProcessHeaderData(_headerData, 0, _headerData.Length);
			// The total passed to the constructor covers header, data and footer. The header is
			// subtracted when it is read and the footer here, so what remains is the data length
			// alone. For AES-256 with a total of 100 bytes, 100 - 18 - 10 = 72 data bytes remain.
			_encryptedLength -= FooterLength;
			_state = StreamState.Data;
		}

		// called after the footer data have been read
		private void OnFooterRead()
		{
			// forward footer data and mark the stream as finished
			ProcessFooterData(_footerData, 0, _footerData.Length);
			_state = StreamState.Finished;
		}

		// reads the header data from the inner stream
		private void ReadHeaderData()
		{
			// read the header data
			_headerData = new byte[HeaderLength];
			ReadFull(_headerData, 0, _headerData.Length);
			// The offset is set to the full length so the header counts as complete, as it would
			// after StoreHeaderData in write mode.
			_headerOffset = _headerData.Length;
			_encryptedLength -= _headerData.Length;
		}

		// called after the last byte of decrypted data to load the footer data
		private void ReadFooterData()
		{
			_footerData = new byte[FooterLength];
			ReadFull(_footerData, 0, _footerData.Length);
			_footerOffset = _footerData.Length;
		}

		// copies data from the specified buffer to the header buffer
		private int StoreHeaderData(byte[] buffer, int offset, int count)
		{
			// copy data to header buffer
			if (_headerData == null)
				_headerData = new byte[HeaderLength];

			int length = Math.Min(_headerData.Length - _headerOffset, count);
			Array.Copy(buffer, offset, _headerData, _headerOffset, length);
			_headerOffset += length;

			return length;
		}

		// copies data from the specified buffer to the footer buffer
		private int StoreFooterData(byte[] buffer, int offset, int count)
		{
			// copy data to footer buffer
			if (_footerData == null)
				_footerData = new byte[FooterLength];

			int length = Math.Min(_footerData.Length - _footerOffset, count);
			Array.Copy(buffer, offset, _footerData, _footerOffset, length);
			_footerOffset += length;

			return length;
		}

		/// <summary>
		/// Reads decrypted data from the stream, up to <em>count</em> bytes.
		/// </summary>
		/// <param name="buffer">An array of bytes to hold the data. Must not be null.</param>
		/// <param name="offset">The location in <em>buffer</em> to begin storing the data. Must be greater than or equal to zero.</param>
		/// <param name="count">The number of bytes to be read from the stream. Must be greater than or equal to zero.</param>
		/// <returns>The number of bytes read from the stream.</returns>
		public override int Read(byte[] buffer, int offset, int count)
		{
			if (_mode != Rebex.IO.Compression.Streams.OpenMode.Read)
				throw new NotSupportedException("The stream is not opened for reading.");
			// validate arguments
			if (buffer == null)
				throw new ArgumentNullException("buffer", "Output buffer cannot be null.");
			if (offset < 0 || offset > buffer.Length)
				throw wWGvS.CFNjYx.CqgYAsZ("offset", offset, "Offset is outside the bounds of an array.");
			if (count < 0 || offset + count > buffer.Length)
				throw new ArgumentException("Count is outside the bounds of an array.", "count");

			// read data
			int totalCount = 0;
			// Read can return fewer than count bytes when the data ends inside this call.
			while (count > 0 && _state != StreamState.Finished)
			{
				int length = Process(buffer, offset, count);
				offset += length;
				count -= length;
				totalCount += length;
			}
			return totalCount;
		}
		protected int Process(byte[] buffer, int offset, int count)
		{
			int length = 0;
			switch (_state)
			{
				case StreamState.Header: // read header bytes
					ReadHeaderData();
					OnHeaderRead();
					// With no data bytes at all, the footer is read and checked right after the
					// header, and the stream is Finished before the first Read.
					if (_encryptedLength == 0)
					{
						_state = StreamState.Footer;
						ReadFooterData();
						OnFooterRead();
					}
					break;
				case StreamState.Data: // read and decrypt data
					// The read is capped by the remaining data length, so footer bytes and
					// anything after the entry on the inner stream never reach the cipher. The
					// cast to int is in range because the value is at most 512.
					length = (int)Math.Min(Math.Min(count, _buffer.Length), _encryptedLength);
					length = _inner.Read(_buffer, 0, length);
					if (length <= 0)
						throw new System.Security.Cryptography.CryptographicException("Not enough data within the encrypted stream.");
					TransformBlock(_buffer, 0, length, buffer, offset);
					_encryptedLength -= length;
					// The footer is read and checked in the same call that consumes the last data
					// byte. A MAC mismatch therefore surfaces from the Read that would have
					// returned the final bytes, not from a later one.
					if (_encryptedLength == 0)
					{
						_state = StreamState.Footer; // no more encrypted data
						ReadFooterData();
						OnFooterRead();
					}
					break;
				case StreamState.Footer: // decrypted data ended, load footer bytes
					ReadFooterData();
					OnFooterRead();
					break;
				case StreamState.Finished: // end of output
					break;
			}
			return length;
		}

		/// <summary>
		/// Writes encrypted data to the stream.
		/// </summary>
		/// <param name="buffer">An array of bytes containing the input data. Must not be null.</param>
		/// <param name="offset">The location in <em>buffer</em> to begin reading the data. Must be greater than or equal to zero.</param>
		/// <param name="count">The number of bytes to be written to the stream. Must be greater than or equal to zero.</param>
		public override void Write(byte[] buffer, int offset, int count)
		{
			if (_mode != Rebex.IO.Compression.Streams.OpenMode.Write)
				throw new NotSupportedException("The stream is not opened for writing.");
			// validate arguments
			if (buffer == null)
				throw new ArgumentNullException("buffer", "Input buffer cannot be null.");
			if (offset < 0 || offset > buffer.Length)
				throw wWGvS.CFNjYx.CqgYAsZ("offset", offset, "Offset is outside the bounds of an array.");
			if (count < 0 || offset + count > buffer.Length)
				throw new ArgumentException("Count is outside the bounds of an array.", "count");

			// write data
			if (count == 0)
				return;

			// In write mode the caller supplies ciphertext. Header and footer bytes are collected
			// in pieces across calls, and only decrypted data reaches the inner stream.
			while (count > 0)
			{
				int length;
				switch (_state)
				{
					case StreamState.Header: // write header
						length = StoreHeaderData(buffer, offset, count);
						offset += length;
						count -= length;
						// Header bytes count against the total here, as ReadHeaderData does in
						// read mode.
						_encryptedLength -= length;
						if (_headerOffset == _headerData.Length)
							OnHeaderRead();
						// Once the header is complete and the footer has been subtracted, a zero
						// remainder means there is no data and the next bytes belong to the
						// footer.
						if (_encryptedLength == 0)
							_state = StreamState.Footer;
						break;
					case StreamState.Data: // decrypt data
						// The same cap as in read mode keeps data bytes from running into the
						// footer.
						length = (int)Math.Min(Math.Min(count, _buffer.Length), _encryptedLength);
						TransformBlock(buffer, offset, length, _buffer, 0);
						offset += length;
						count -= length;
						_encryptedLength -= length;
						_inner.Write(_buffer, 0, length);
						if (_encryptedLength == 0)
							_state = StreamState.Footer;
						break;
					case StreamState.Footer: // write footer
						length = StoreFooterData(buffer, offset, count);
						count -= length;
						// When the last footer byte arrives the footer is checked. Any byte after
						// it makes the next loop pass throw.
						if (_footerOffset == _footerData.Length)
							OnFooterRead();
						break;
					case StreamState.Finished: // end of output
						throw new InvalidOperationException("Unable to accept more data because the encrypted data has already ended.");
				}
			}
		}

		/// <summary>
		/// Flushes internal buffers and causes underlying stream to flush its internal buffers.
		/// </summary>
		public override void Flush()
		{
			if (_mode == Rebex.IO.Compression.Streams.OpenMode.Write)
			{
				_inner.Flush();
			}
		}

		/// <summary>
		/// Gets a value indicating whether the current stream supports reading.
		/// </summary>
		public override bool CanRead
		{
			get { return _mode == Rebex.IO.Compression.Streams.OpenMode.Read; }
		}

		/// <summary>
		/// Gets a value indicating whether the current stream supports seeking.
		/// </summary>
		public override bool CanSeek
		{
			get { return false; }
		}

		/// <summary>
		/// Gets a value indicating whether the current stream supports writing.
		/// </summary>
		public override bool CanWrite
		{
			get { return _mode == Rebex.IO.Compression.Streams.OpenMode.Write; }
		}

		/// <summary>
		/// Gets the length in bytes of the stream.
		/// </summary>
		public override long Length
		{
			get { throw new NotSupportedException(); }
		}

		/// <summary>
		/// Gets or sets the position within the current stream.
		/// </summary>
		public override long Position
		{
			get { throw new NotSupportedException(); }
			set { throw new NotSupportedException(); }
		}

		/// <summary>
		/// This operation is not supported.
		/// </summary>
		public override long Seek(long offset, SeekOrigin origin)
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// This operation is not supported.
		/// </summary>
		/// <param name="value">The desired length of the current stream in bytes.</param>
		public override void SetLength(long value)
		{
			throw new NotSupportedException();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (_leaveOpen)
					_inner = BdMYQc.cDLdcHZ.ZgbePZ;
				else
					_inner.Close();
			}
		}
		// state of the stream
		private enum StreamState
		{
			Header,     // reading header
			Data,       // reading data
			Footer,     // reading footer
			Finished
		}
	}

	/// <summary>
    /// Implements decryption of a stream using AES encryption.
    /// </summary>
    internal class AesDecryptionStream : DecryptionStream
    {
      private readonly int _saltLength;
      private readonly int _keyLength;
      private System.Security.Cryptography.ICryptoTransform _encryptor;
      private System.Security.Cryptography.HMACSHA1 _mac;
      private string _password;

		/// <summary>
		/// Initializes new intance of the AesDecryptionStream class with
		/// specified input stream, compression mode, algorithm, password and compressed data length.
		/// </summary>
		/// <param name="inner">The input stream. Must not be null.</param>
		/// <param name="mode">Compression mode.</param>
		/// <param name="algorithm">Encryption algorithm</param>
		/// <param name="password">Password to be used to decrypt data</param>
		/// <param name="encryptedLength">The number of bytes to read from the input stream to decrypt data.</param>
		public AesDecryptionStream(Stream inner, Rebex.IO.Compression.Streams.OpenMode mode, Rebex.IO.Compression.EncryptionAlgorithm algorithm, string password, long encryptedLength) :
			this(inner, mode, algorithm, password, encryptedLength, false)
		{
		}

		// this constructor allows setting of the leaveOpen flag
		internal AesDecryptionStream(Stream inner, Rebex.IO.Compression.Streams.OpenMode mode, Rebex.IO.Compression.EncryptionAlgorithm algorithm, string password, long encryptedLength, bool leaveOpen) :
			base(inner, mode, encryptedLength, leaveOpen)
		{
			switch (algorithm)
			{
				case Rebex.IO.Compression.EncryptionAlgorithm.Aes128:
					_keyLength = 16;
					break;
				case Rebex.IO.Compression.EncryptionAlgorithm.Aes192:
					_keyLength = 24;
					break;
				case Rebex.IO.Compression.EncryptionAlgorithm.Aes256:
					_keyLength = 32;
					break;
				default:
					throw wWGvS.CFNjYx.CqgYAsZ("algorithm", algorithm, "Invalid encryption algorithm.");
			}
			
			_saltLength = _keyLength / 2;

			// The minimum is header plus the 10-byte footer: 20 bytes for AES-128, 24 for AES-192
			// and 28 for AES-256.
			if (encryptedLength < _saltLength + 2 + 10)
				throw new System.Security.Cryptography.CryptographicException("Encrypted data is too short.");

			// The password must be stored before the header is read below, since ProcessHeaderData
			// derives the keys from it and then drops it.
			_password = password;

			// immediately read header data
			if (CanRead)
				Process(null, 0, 0);
		}

		protected override int HeaderLength
		{
			get { return _saltLength + 2; }
		}

		protected override int FooterLength
		{
			get { return 10; }
		}

		/// <summary>
		/// The MAC is fed the ciphertext before it is decrypted. If input and output shared a
		/// buffer, decrypting first would overwrite the bytes the MAC needs.
		/// </summary>
		protected override void TransformBlock(byte[] inputBuffer, int inputOffset, int inputCount, byte[] outputBuffer, int outputOffset)
		{
			// compute MAC
			if (_mac.TransformBlock(inputBuffer, inputOffset, inputCount, null, 0) != inputCount)
				throw new System.Security.Cryptography.CryptographicException("MAC computation failed.");

			// decrypt data
			if (_encryptor.TransformBlock(inputBuffer, inputOffset, inputCount, outputBuffer, outputOffset) != inputCount)
				throw new System.Security.Cryptography.CryptographicException("Decryption failed.");
		}

		// process the salt and the confirmation bytes
		protected override void ProcessHeaderData(byte[] buffer, int offset, int count)
		{
			// validate arguments
			if (count != HeaderLength)
				throw new InvalidOperationException("Header data has invalid length.");

			// create key, mac key and confirmation bytes
			byte[] salt = new byte[_saltLength];
			Array.Copy(buffer, 0, salt, 0, _saltLength);
			var pbkdf2 = new System.Security.Cryptography.Rfc2898DeriveBytes(_password, salt, 1000);
			// The keys are taken in the same order as in the encryptor, or they come out
			// different.
			byte[] key = pbkdf2.GetBytes(_keyLength);
			byte[] macKey = pbkdf2.GetBytes(_keyLength);
			// A wrong password still matches these two bytes about once in 65536 tries. The MAC in
			// the footer catches those cases at the end of the data.
			byte[] confirmationBytes = pbkdf2.GetBytes(2);
			
			// check the confirmation bytes
			if (buffer[_saltLength] != confirmationBytes[0] || buffer[_saltLength + 1] != confirmationBytes[1])
				throw new System.Security.Cryptography.CryptographicException("Specified password is incorrect or encrypted data is corrupted.");

			// create MAC and AES decryptor
			_mac = new System.Security.Cryptography.HMACSHA1(macKey);
			_encryptor = new BdMYQc.vMkKeZ(key, 16);

			// password is no longer required
			_password = null;
		}

		// process the footer data
		protected override void ProcessFooterData(byte[] buffer, int offset, int count)
		{
			// validate arguments
			if (count != FooterLength)
				throw new InvalidOperationException("Footer data has invalid length.");

			// finish MAC computation
			if (_mac.TransformFinalBlock(buffer, 0, 0).Length != 0)
				throw new System.Security.Cryptography.CryptographicException("MAC computation failed.");

			byte[] computedMac = _mac.Hash;
			if (computedMac.Length < 10)
				throw new System.Security.Cryptography.CryptographicException("Cannot retrieve MAC.");

			// compare encrypted MAC and computed MAC
			for (int i = 0; i < 10; i++)
			{
				// Only the first 10 bytes of the computed MAC are compared, the same 10 the
				// encryptor wrote.
				if (computedMac[i] != buffer[i])
					throw new System.Security.Cryptography.CryptographicException("Specified password is incorrect or encrypted data is corrupted.");
			}
		}

		protected override void Dispose(bool disposing)
		{
			// _encryptor and _mac are created together in ProcessHeaderData. If the header was
			// never processed, both are null, so this one check guards both.
			if (disposing && _encryptor != null)
			{
				_encryptor.Dispose();
				_mac.Clear();
			}

			base.Dispose(disposing);
		}
	}

	/// <summary>
	/// Implements decryption of a stream using pkweak encryption.
	/// </summary>
	internal class PkweakDecryptionStream : DecryptionStream
	{
		private System.Security.Cryptography.ICryptoTransform _encryptor;
		private uint _crc32;

		/// <summary>
		/// Initializes new intance of the PkweakDecryptionStream class with
		/// specified input stream, compression mode, password, encrypted data length and CRC-32 value.
		/// </summary>
		/// <param name="inner">The input stream. Must not be null.</param>
		/// <param name="mode">Compression mode.</param>
		/// <param name="password">Password to be used to decrypt data</param>
		/// <param name="encryptedLength">The number of bytes to read from the input stream to decrypt data.</param>
		/// <param name="crcValue">CRC-32 value of the original data, used to check the password.</param>
		/// <param name="leaveOpen">Whether the input stream is left open when this stream is disposed.</param>
		internal PkweakDecryptionStream(Stream inner, Rebex.IO.Compression.Streams.OpenMode mode, string password, long encryptedLength, uint crcValue, bool leaveOpen) :
			base(inner, mode, encryptedLength, leaveOpen)
		{
			// 12 is the header length, and the footer is empty.
			if (encryptedLength < 12)
				throw new System.Security.Cryptography.CryptographicException("Encrypted data is too short.");

			// create stream cipher
			_encryptor = new BdMYQc.BxBRKA(password);
            
			_crc32 = crcValue;

			// immediately read header data
			if (CanRead)
				Process(null, 0, 0);
		}

		protected override int HeaderLength
		{
			get { return 12; }
		}

		protected override int FooterLength
		{
			get { return 0; }
		}

		protected override void TransformBlock(byte[] inputBuffer, int inputOffset, int inputCount, byte[] outputBuffer, int outputOffset)
		{
			// decrypt data
			if (_encryptor.TransformBlock(inputBuffer, inputOffset, inputCount, outputBuffer, outputOffset) != inputCount)
				throw new System.Security.Cryptography.CryptographicException("Decryption failed.");
		}

		// process the salt and the confirmation bytes
		protected override void ProcessHeaderData(byte[] buffer, int offset, int count)
		{
			// validate arguments
			if (count != HeaderLength)
				throw new InvalidOperationException("Header data has invalid length.");

			// Decryption runs in place, so afterwards the header buffer holds plaintext. Only the
			// top CRC byte is compared, so a wrong password passes about once in 256 tries, and
			// this stream has no footer to check further.
			TransformBlock(buffer, 0, count, buffer, 0);
			if (_crc32 >> 24 != buffer[11])
				throw new System.Security.Cryptography.CryptographicException("Specified password is incorrect or encrypted data is corrupted.");
		}

		// process the footer data
		protected override void ProcessFooterData(byte[] buffer, int offset, int count)
		{
			// validate arguments
			if (count != FooterLength)
				throw new InvalidOperationException("Footer data has invalid length.");
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && _encryptor != null)
				_encryptor.Dispose();

			base.Dispose(disposing);
		}
	}
}
namespace Rebex.IO.Compression.Internal
{
	/// <summary>
	/// Contains exception messages.
	/// </summary>
	internal sealed class ExceptionMessages
	{
		public const string IsDisposed = "ZipArchive object was disposed.";
		public const string AnotherOperationPending = "Another operation is pending.";
		public const string CollectionReadOnly = "Collection is read-only.";
		public const string OperationCanceled = "Operation was canceled.";
		public const string ArgumentNullName = "Name cannot be null.";
		public const string ArgumentEmptyName = "Name cannot be empty.";
		public const string ArgumentInvalidName = "Name contains invalid character.";

		/// <summary>
		/// The stream classes throw this same text as a literal, so changing it here does not
		/// change what they report.
		/// </summary>
		public const string IncorrectPassword = "Specified password is incorrect or encrypted data is corrupted.";
		public const string CorruptedArchive = "Invalid or corrupted ZIP archive.";
		public const string CorruptedExtraField = "Corrupted extra field in ZIP item header.";
		public const string CorruptedCompressedData = "Compressed data is corrupted.";
		public const string CorruptedCompressedLength = "Compressed data doesn't end properly or compressed length is invalid.";

		/// <summary>
		/// These messages carry a {0} placeholder and must go through string.Format with one
		/// argument.
		/// </summary>
		public const string CannotSetPropertyReadonly = "Cannot set the {0} property because the ZIP archive is not open for writing.";
		public const string CannotSetPropertyDeleted = "Cannot set the {0} property because the item is deleted.";
		public const string CannotSetPropertyRoot = "Cannot set the {0} property of the root directory.";
		public const string CannotSetPropertyLocked = "Cannot set the {0} property because another operation is pending.";
		public const string CannotExtractDirToStream = "Cannot extract directory to a stream ('{0}'). Use the ZipArchive.Extract method instead.";
		public const string CannotExtractDirToArray = "Cannot extract directory to a byte array ('{0}'). Use the ZipArchive.Extract method instead.";
		public const string CannotExtractDirToFile = "Cannot extract directory to a file ('{0}'). Use the ZipArchive.Extract method instead.";
		public const string CannotExtractNonFileToStream = "Cannot extract item other than file to a stream ('{0}').";
		public const string CannotExtractNonFileToArray = "Cannot extract item other than file to a byte array ('{0}').";
		public const string CannotExtractNonFileToFile = "Cannot extract item other than file to a file ('{0}').";
		public const string CannotAddItself = "Cannot add the file that represents the ZIP archive itself.";
		public const string CannotAddReadonly = "Cannot add files because the ZIP archive is not open for writing.";
		public const string CannotCreateDirReadonly = "Cannot create directory because the ZIP archive is not open for writing.";
		public const string CannotDeleteReadonly = "Cannot delete items because the ZIP archive is not open for writing.";
		public const string CannotMoveReadonly = "Cannot move or rename items because the ZIP archive is not open for writing.";
		public const string CannotSaveReadonly = "Cannot save the ZIP archive because it is not open for writing.";

		public const string ArchivePathNotFound = "Could not find a part of the archive path ('{0}').";
		public const string ExternalPathNotFound = "Could not find a part of the external path ('{0}').";

		public const string OutputStreamReadonly = "Output stream is not opened for writing.";
		public const string InputStreamCannotRead = "Input stream is not opened for reading.";

		/// <summary>
		/// The private constructor keeps this class to its constants.
		/// </summary>
		private ExceptionMessages()
		{
		}
	}
	/// <summary>
	/// Represents the state of the compressor or decompressor.
	/// </summary>
	internal enum CompressorState
	{
		/// <summary>
		/// Values start at 1, so a default value of 0 is none of these states.
		/// </summary>
		NewInput = 1,
		MoreOutput = 2,
		Finish = 3,
	}

	/// <summary>
	/// Contains compression flags.
	/// </summary>
	[Flags]
	internal enum CompressionFlags
	{
		None = 0,
		FlushBlock = 1,
		/// <summary>
		/// FinalBlock includes the FlushBlock bit, so a final block is also a flush. A test written
		/// as (flags &amp; FinalBlock) != 0 also matches FlushBlock alone.
		/// </summary>
		FinalBlock = 3,
	}

	/// <summary>
	/// Represents a (de)compression algorithm.
	/// </summary>
	internal interface ICompressor
	{
		/// <summary>
		/// Gets the state of the (de)compressor.
		/// </summary>
		CompressorState State { get; }
		
		/// <summary>
		/// Adds data to input buffer of the (de)compressor.
		/// </summary>
		/// <param name="buffer">Source buffer.</param>
		/// <param name="offset">Offset in the source buffer.</param>
		/// <param name="count">Number of bytes to add.</param>
		/// <param name="flags">Compression flags.</param>
		void SetInput(byte[] buffer, int offset, int count, CompressionFlags flags);
		
		/// <summary>
		/// Gets compressed or uncompressed data from the (de)compressor's output buffer.
		/// </summary>
		/// <param name="buffer">Destination buffer.</param>
		/// <param name="offset">Offset in the destination buffer.</param>
		/// <param name="count">Maximum number of bytes to get.</param>
		/// <returns>Number of bytes got from the (de)compressor.</returns>
		int GetOutput(byte[] buffer, int offset, int count);
		
		/// <summary>
		/// Gets available space in input buffer of the (de)compressor.
		/// </summary>
		/// <returns>Available space in input buffer.</returns>
		int GetInputSpace();
	}

	/// <summary>
	/// Specifies how to treat paths when looking for items.
	/// </summary>
	[Flags]
	internal enum PathOptions
	{
		/// <summary>
		/// Item paths are case sensitive (item names "Hello" and "hello" are different)
		/// and starting slashes are obligatory.
		/// </summary>
		CaseSensitive = 0x01,

		/// <summary>
		/// Relative item paths are relative to the current directory.
		/// </summary>
		ResolveRelativePaths = 0x02,

		/// <summary>
		/// Illegal characters in item names are automatically replaced with underscores.
		/// This flag is used for creating new items and renaming old ones.
		/// </summary>
		RenameInvalidFileNames = 0x04,

		/// <summary>
		/// Backslash character is treated as a directory separator instead of slash character.
		/// </summary>
		/// <remarks>
		/// Use this option only for backward compatibility with old ZIP files created
		/// by implementation that used backslash character instead of slash character.
		/// </remarks>
		BackslashIsSeparator = 0x08,
	}

	/// <summary>
	/// Specifies the file compression method.
	/// </summary>
	internal enum CompressionType
	{
		NoCompression = 0,  // The data is stored with no compression (is stored).
		StaticHuffman = 1,  // The data is compressed using static huffman compression.
		DynamicHuffman = 2  // The data is compressed using dynamic huffman compression.
	}
	/// <summary>
	/// The lengths are uint, so these members cannot give a size above 4294967295 bytes.
	/// </summary>
	internal interface IZipItemHeader
	{
		/// <summary>
		/// Gets a value indicating whether the current item is encrypted.
		/// </summary>
		bool IsEncrypted { get; }

		/// <summary>
		/// Gets a CRC-32 value of the original data.
		/// </summary>
		uint Crc32 { get; }

		/// <summary>
		/// Gets a size of compressed data.
		/// </summary>
		uint CompressedLength { get; }
		/// <summary>
		/// Gets a size of original uncompressed file.
		/// </summary>
		uint Length { get; }
		ushort CompressionMethod { get; }
	}

	/// <summary>
	/// The operating system that the file was compressed on.
	/// </summary>
	internal enum HostSystem : byte
	{
		/// <summary>
		/// The underlying type is byte, so every value here must stay below 256.
		/// </summary>
		MsDosOs2 = 0,       // MS-DOS and OS/2 (FAT / VFAT / FAT32 file systems)
		Amiga = 1,          // Amiga
		OpenVms = 2,        // OpenVMS
		Unix = 3,           // Unix
		VmCms = 4,          // VM/CMS
		AtariSt = 5,        // Atari ST
		Os2Hpfs = 6,        // OS/2 H.P.F.S.
		Macintosh = 7,      // Macintosh
		ZSystem = 8,        // Z-System
		Cpm = 9,            // CP/M
		WindowsNtfs = 10,   // Windows NTFS
		Mvs = 11,           // MVS (OS/390 - Z/OS)
		Vse = 12,           // VSE
		AcornRisc = 13,     // Acorn Risc
		Vfat = 14,          // VFAT
		AlternateMVS = 15,  // alternate MVS
		Beos = 16,          // BeOS
		Tandem = 17,        // Tandem
		Os400 = 18,         // OS/400
		Osx = 19,			// OS/X (Darwin)
	}

	internal delegate void AsyncCompletedHandler<T>(T arg) where T : AsyncCompletedEventArgs;
}
